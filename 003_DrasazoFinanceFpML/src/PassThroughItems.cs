/*
 * Typed list of PassThroughItem elements tagged passThroughItem, wrapping the base List with
 * casting accessors.
 */
using System;

namespace Drasazo.Finance.FpML
{
	//'* * * * * * * * * * * * * * * * * * * * * * * * * 
	//'* * * * * * * * * * * * * * * * * * * * * * * * *
	//'* * * * * FpML List Classes                                       *
	//'* * * * * * * * * * * * * * * * * * * * * * * * *
	//'* * * * * * * * * * * * * * * * * * * * * * * * *
	public class PassThroughItems : FpMLList{public PassThroughItems() : base( "passThroughItem" ) {}
	/// <summary>
	/// The getter casts, so an element of another type stored in List throws InvalidCastException
	/// here.
	/// </summary>
	public PassThroughItem this[ int index ]  
	{
		get{return (PassThroughItem)List[ index ];}
		set{List[ index ] = value;}
	}
	/// <summary>
	/// Only this Add marks the list as holding data; Insert stores the item without touching
	/// hasData.
	/// </summary>
	public int Add( PassThroughItem value )
	{
		hasData = true;
		return base.Add(value);
	}
	public int IndexOf( PassThroughItem value ) 
	{
		return List.IndexOf( value );
	}
	public void Insert( int index, PassThroughItem value ) 
	{
		List.Insert( index, value );
	}
	public void Remove( PassThroughItem value ) 
	{
		List.Remove( value );
	}
	public bool Contains( PassThroughItem value ) 
	{
		return List.Contains( value );
	}}
}

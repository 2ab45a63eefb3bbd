/*
 * Typed list of CalculationPeriod elements, tagged calculationPeriod by default and shown
 * vertically; items come from parsed XML nodes or are added directly.
 */
using System;
using System.Xml;

namespace Drasazo.Finance.FpML
{
	//* * * * * * * * * * * * * * * * * * * * * * * * *
	//* * * * * List
	//* * * * * * * * * * * * * * * * * * * * * * * * *
	public class CalculationPeriods : FpMLList	{
	public CalculationPeriods() : base( "calculationPeriod" ) {}
	public CalculationPeriods( string name ) : base( name ) {}
	public override void InitElements()
	{
		base.InitElements();	
		viewType = ListViewTypeEnum.vertical;	}
	public CalculationPeriod this[ int index ]  
	{
		get{return (CalculationPeriod)List[ index ];}
		set{List[ index ] = value;}
	}
	/// <summary>
	/// Parses the node into a fresh CalculationPeriod. When ParseXml returns false, this returns -1
	/// and leaves both the list and hasData unchanged.
	/// </summary>
	public override int Add( XmlNode xn )
	{
		CalculationPeriod x = new CalculationPeriod();
		if (x.ParseXml( xn ))
		{
			hasData = true;
			return base.Add( x );
		}
		else
		{
			return -1;
		}
	}
	/// <summary>
	/// Marks the list as holding data before storing the item; Insert below stores without touching
	/// hasData.
	/// </summary>
	public int Add( CalculationPeriod value )
	{
		hasData = true;
		return base.Add( value );
	}
	public int IndexOf( CalculationPeriod value ) 
	{
		return List.IndexOf( value );
	}
	public void Insert( int index, CalculationPeriod value ) 
	{
		List.Insert( index, value );
	}
	public void Remove( CalculationPeriod value ) 
	{
		List.Remove( value );
	}
	public bool Contains( CalculationPeriod value ) 
	{
		return List.Contains( value );
	}
	public override bool ParseXml( XmlNode xn )
	{
 		return base.ParseXml( xn );
	}}}

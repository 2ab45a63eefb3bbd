/*
 * Typed list of CancellationEvent items built on FpMLList with the item name cancellationEvent.
 * Its indexer and helper methods cast the items of the underlying List or pass calls through to
 * it.
 */
using System;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class CancellationEvents : FpMLList
    {
    public CancellationEvents()
        : base("cancellationEvent")
    {
    }
    public new CancellationEvent this[int index]
    {
        get 
        {
            return (CancellationEvent)List[index];
        }
        set 
        {
            List[index] = value;
        }
    }
    
    /// <summary>
    /// Only this method sets hasData; Insert and the indexer setter write to List without changing
    /// it.
    /// </summary>
    public  int Add(CancellationEvent value)
    {
        hasData = true;
        return base.Add(value);
    }

    public int IndexOf(CancellationEvent value)
    {
        return List.IndexOf(value);
    }

    public void Insert(int index, CancellationEvent value)
    {
        List.Insert(index, value);
    }

    public void Remove(CancellationEvent value)
    {
        List.Remove(value);
    }

    public bool Contains(CancellationEvent value)
    {
        return List.Contains(value);
    }
    }
}

/*
 * Typed list of EarlyTerminationEvent items built on FpMLList, with the default item name
 * earlyTerminationEvent and a named constructor for other tags. Items come in either as XML nodes
 * parsed into new events or as ready objects; ParseXml only forwards to the base.
 */
using System;
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class EarlyTerminationEvents : FpMLList
    {
    public EarlyTerminationEvents()
        : base("earlyTerminationEvent")
    {
    }
    public EarlyTerminationEvents(string name)
        : base(name)
    {
    }
    public new EarlyTerminationEvent this[int index]
    {
        get 
        {
            return (EarlyTerminationEvent)List[index];
        }
        set 
        {
            List[index] = value;
        }
    }
    
    /// <summary>
    /// Parses the node into a new event. On failure nothing is added and -1 is returned; on success
    /// hasData is set and the typed Add below appends the event and returns its result.
    /// </summary>
    public override int Add(XmlNode xn)
    {
    EarlyTerminationEvent item=new EarlyTerminationEvent();
    if(item.ParseXml(xn))
    {
        hasData = true;
        return Add(item);
    }
    else
        return -1;
    }
    public  int Add(EarlyTerminationEvent value)
    {
        hasData = true;
        return base.Add(value);
    }

    public int IndexOf(EarlyTerminationEvent value)
    {
        return List.IndexOf(value);
    }

    public void Insert(int index, EarlyTerminationEvent value)
    {
        List.Insert(index, value);
    }

    public void Remove(EarlyTerminationEvent value)
    {
        List.Remove(value);
    }

    public bool Contains(EarlyTerminationEvent value)
    {
        return List.Contains(value);
    }

    public override bool ParseXml(XmlNode xn)
    {
    return base.ParseXml(xn);
    }
    }
}

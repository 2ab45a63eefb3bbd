/*
 * Typed list of ExerciseEvent items built on FpMLList, with the default item name exerciseEvent.
 */
using System.Xml;
using System.Collections.Generic;
using System.Xml.Serialization;

namespace Drasazo.Finance.FpML
{
 public class ExerciseEvents : FpMLList
    {   
    public ExerciseEvents()
        : base("exerciseEvent")
    {
    }
    
    public ExerciseEvents(string name)
        : base(name)
    {
    }
    
    public new ExerciseEvent this[int index]
    {
        get 
        {
            return (ExerciseEvent)List[index];
        }
        set 
        {
            List[index] = value;
        }
    }
    
     /// <summary>
     /// A node that fails to parse returns -1 and adds nothing. Otherwise hasData is set and the
     /// new event is appended through the typed Add.
     /// </summary>
     public override int Add(XmlNode xn)
    {
    ExerciseEvent item=new ExerciseEvent();
    if(item.ParseXml(xn))
    {
        hasData = true;
        return Add(item);
    }
    else
        return -1;
    }
     
    public int Add(ExerciseEvent value)
    {
        hasData = true;
        return base.Add(value);
    }
    
    }
}

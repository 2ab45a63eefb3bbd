/*
 * Stores the settings as an XML file whose root holds one child element per instance field, named
 * after that field. Reload first sets every field to a default and then overwrites only the fields
 * the file names, so a missing file or a missing element keeps its default. Save writes every
 * instance field back. Both directions match elements to fields by reflection, so renaming a field
 * also renames its element and orphans the value already saved under the old name.
 */
using System;
using System.IO;
using System.Xml;

namespace draterex.FpMLPowerStation
{
    /// <summary>
    /// The editor's settings, kept in a small XML file beside the program. Reload reads it and
    /// falls back to defaults that work on a fresh build; Save writes it.
    /// </summary>
    public class DpConfiguration
    {
        public static readonly string fileName = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "DpConfiguration.xml");

        public string dataFolder, schemaFile, schemeFile;
        public string strRequired, strEmpty;
        public string colorXmlElement, colorXmlAttribute, colorXmlValue;

        public void Reload()
        {
            string dir = AppDomain.CurrentDomain.BaseDirectory;
            dataFolder = dir;
            schemaFile = Path.Combine(dir, Path.Combine("schema", "fpml-4-2.xsd"));
            schemeFile = Path.Combine(dir, Path.Combine("codelist", "set-of-schemes-1-0.xml"));
            strRequired = "[required]";
            strEmpty = "[empty]";
            colorXmlElement = "Maroon";
            colorXmlAttribute = "Red";
            colorXmlValue = "Blue";

            if (!File.Exists(fileName)) return;
            XmlDocument x = new XmlDocument();
            x.Load(fileName);
            foreach (XmlNode n in x.DocumentElement.ChildNodes)
            {
                // An element whose name matches no public field is skipped, so unknown entries in
                // the file are ignored.
                System.Reflection.FieldInfo f = GetType().GetField(n.Name);
                if (f != null) f.SetValue(this, n.InnerText);
            }
        }

        public void Save()
        {
            XmlDocument x = new XmlDocument();
            x.AppendChild(x.CreateElement("DpConfiguration"));
            foreach (System.Reflection.FieldInfo f in GetType().GetFields())
            {
                // Skips the static file path so that only the settings, and not the file's own
                // location, are written.
                if (f.IsStatic) continue;
                XmlElement e = x.CreateElement(f.Name);
                // The cast holds because every instance field is a string; adding a field of
                // another type would make this line throw.
                e.InnerText = (string)f.GetValue(this);
                x.DocumentElement.AppendChild(e);
            }
            x.Save(fileName);
        }
    }
}

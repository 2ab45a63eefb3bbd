/*
 * Reads an XML Schema file and every file it includes into one sorted table of strings, and
 * answers documentation lookups from that table. ParseSchema loads a file and handles its includes
 * first. It then walks top-level elements, simple types and their enumerations, named complex
 * types and named groups, recording documentation text along with base, derived, reference and
 * declared-type links. The Description overloads follow those links: the base chain first, then
 * exact keys, then ref candidates. When nothing matches they return text containing No
 * description.
 */
using System;
using System.Xml;
using System.Collections;
using System.IO;
using Drasazo.Finance.FpML;

namespace Drasazo.Finance.FpML
{
    /// <summary>
    /// Parses an FPML schema, loads descriptions into a sorted list keyed by language and name
    /// </summary>
    public class FpMLSchema
    {
        /// <summary>
        /// Keys take these forms. lang:name and lang:type/element hold documentation text;
        /// base:type holds the extended base type; extend:base holds a semicolon list of types that
        /// extend it; ref:type holds a semicolon list of referenced groups and elements;
        /// type:type/element holds an element's declared type.
        /// </summary>
        private SortedList description = new SortedList(4000);
        /// <summary>
        /// The files read by the current parse, and whether the next ParseSchema call comes from
        /// the include loop rather than from outside.
        /// </summary>
        private ArrayList parsedFiles = new ArrayList();
        private bool including = false;
        public FpMLSchema()
        {
        }

        public FpMLSchema(string mainSchemaFile)
        {
            ParseSchema(mainSchemaFile);
        }

        /// <summary>
        /// Every xsd:documentation node must carry xml:lang. A later text replaces an earlier one
        /// under the same key. Example: keyName Trade/header with an en documentation gives the key
        /// en:Trade/header.
        /// </summary>
        public void ParseNodeAnnotation(string keyName, XmlNode xn, XmlNamespaceManager nsm)
        {
            XmlNodeList annotations = xn.SelectNodes("./xsd:annotation/xsd:documentation", nsm);
            string language, descriptionText, xmlkey;
            foreach (XmlNode annot in annotations)
            {
                language = annot.Attributes["xml:lang"].Value;
                descriptionText = annot.InnerText;
                xmlkey = language + ":" + keyName;
                if (description.ContainsKey(xmlkey)) description.Remove(xmlkey);
                description.Add(xmlkey, descriptionText);
            }
        }
        /// <summary>
        /// Parses each node
        /// </summary>
        /// <param name="schemaFile"></param>
        public void ParseSchema(string schemaFile)
        {
            // A call from outside starts a new parse, so a reload reads every file again.
            if (!including) parsedFiles.Clear();
            // The flag is cleared at once, so it marks only the single call made by the include
            // loop; nested includes and later outside calls see false.
            including = false;
            XmlDocument xmlDoc = new XmlDocument();
            xmlDoc.Load(schemaFile);
            XmlNameTable nameTable = xmlDoc.NameTable;
            FileInfo fi = new FileInfo(schemaFile);
            // FullName is absolute and normalized, so one file reached by different relative paths
            // still matches; the later Contains check is an exact, case-sensitive string
            // comparison.
            parsedFiles.Add(fi.FullName);
            XmlNamespaceManager nsmgr = new XmlNamespaceManager(nameTable);
            nsmgr.AddNamespace("xsd", "http://www.w3.org/2001/XMLSchema");

            // Included files are parsed before this file's own declarations. Where keys collide,
            // annotations from this file overwrite those from the includes. A file already read in
            // this parse (included from two places, or including its includer) is skipped.
            XmlNodeList includes = xmlDoc.SelectNodes("//xsd:include", nsmgr);
            // schemaLocation is resolved against the including file's directory, and Path.Combine
            // returns an absolute location unchanged. Each include is parsed completely, its own
            // includes first, before the next include is handled.
            foreach (XmlNode include in includes)
            {
                //check for more files...
                FileInfo includeFile = new FileInfo(Path.Combine(fi.DirectoryName, include.Attributes["schemaLocation"].Value));
                if (parsedFiles.Contains(includeFile.FullName)) continue;
                including = true;
                ParseSchema(includeFile.FullName);
            }

            string extendJoin = "";

            //main entry points
            XmlNodeList topLevelElements = xmlDoc.SelectNodes("/xsd:schema/xsd:element", nsmgr);
            foreach (XmlNode tlnode in topLevelElements)
            {
                ParseNodeAnnotation(tlnode.Attributes["name"].Value, tlnode, nsmgr);
            }

            XmlNodeList xnl;
            // This path also matches anonymous simple types nested in elements. Those have no
            // name, so only their enumeration values are stored, under keys such as en:/value.
            // Example: a named Side with value Buy documented in en gives en:Side/Buy.
            xnl = xmlDoc.SelectNodes("//xsd:simpleType", nsmgr);
            foreach (XmlNode sn in xnl)
            {
                string name = "";
                XmlAttribute simpleType = sn.Attributes["name"];
                if (simpleType != null)
                {
                    name = simpleType.Value;
                    ParseNodeAnnotation(name, sn, nsmgr);
                }
                topLevelElements = sn.SelectNodes(".//xsd:enumeration", nsmgr);
                foreach (XmlNode en in topLevelElements)
                {
                    string enumVal = "";
                    XmlAttribute value = en.Attributes["value"];
                    enumVal = value.Value;
                    ParseNodeAnnotation(name + "/" + enumVal, en, nsmgr);
                }
            }

            // Anonymous complex types are skipped. Because .//xsd:element below searches at any
            // depth, elements inside an anonymous type nested in a named one are recorded under
            // the outer name.
            xnl = xmlDoc.SelectNodes("//xsd:complexType", nsmgr);
            foreach (XmlNode ct in xnl)
            {
                XmlAttribute complexType = ct.Attributes["name"];

                if (complexType != null)
                {
                    string name = complexType.Value;
                    ParseNodeAnnotation(name, ct, nsmgr);

                    // Each extension sets base:name, and the last one wins. SortedList.Remove does
                    // nothing on an absent key.
                    topLevelElements = ct.SelectNodes(".//xsd:extension", nsmgr);
                    foreach (XmlNode extend in topLevelElements)
                    {
                        string baseType = extend.Attributes["base"].Value;
                        description.Remove("base:" + name);
                        description.Add("base:" + name, baseType);
                        extendJoin = "extend:" + baseType;
                        // The indexer gives null for a missing key, which starts a new list.
                        // Example: with content A;B, the name B finds ;B; inside ;A;B; and the
                        // list stays A;B, while the name C makes it A;B;C.
                        string content = (string)description[extendJoin];
                        if (content != null)
                        {
                            // Appends the name unless it is already one of the listed names.
                            if ((";" + content + ";").IndexOf(";" + name + ";") < 0)
                                content = content + ";" + name;
                            description.Remove(extendJoin);
                        }
                        else
                            content = name;
                        description.Add(extendJoin, content);
                    }

                    // Group refs and the element refs below are prepended to the same ref:name
                    // list, with no duplicate check. Example: group G, then elements E1 and E2 by
                    // ref, give E2;E1;G, which is the order Description tries them in.
                    topLevelElements = ct.SelectNodes(".//xsd:group", nsmgr);
                    foreach (XmlNode group in topLevelElements)
                    {
                        extendJoin = "ref:" + name;
                        string candidateVal = group.Attributes["ref"].Value; 
                         if(description.ContainsKey(extendJoin))
                         {
                             {
                                 candidateVal += ";" + description[extendJoin];
                                 description.Remove(extendJoin);
                             }
                         }
                        description.Add(extendJoin, candidateVal);

                    }

                    topLevelElements = ct.SelectNodes(".//xsd:element", nsmgr);
                    foreach (XmlNode element in topLevelElements)
                    {
                        string elementName = "";
                        XmlAttribute elName = element.Attributes["name"];
                        // An element needs either a name or a ref attribute. A ref element uses
                        // its ref value as the element name in the keys below.
                        if (null == elName)
                        {
                            elName = element.Attributes["ref"];
                            extendJoin = "ref:" + name;
                            string candidateVal = element.Attributes["ref"].Value; 
                            if(description.ContainsKey(extendJoin))
                            {
                                candidateVal += ";" + description[extendJoin];
                                description.Remove(extendJoin);
                            }
                            description.Add(extendJoin, candidateVal);
                        }
                        elementName = elName.Value;
                        ParseNodeAnnotation(name + "/" + elementName, element, nsmgr);
                        elName = element.Attributes["type"];
                        if (elName != null)
                        {
                            string elementType = element.Attributes["type"].Value;
                            // The first declared type seen for the key is kept, unlike
                            // documentation text, which a later text overwrites.
                            if (!description.ContainsKey("type:" + name + "/" + elementName))
                                description.Add("type:" + name + "/" + elementName, elementType);
                        }
                    }
                }
            }

            // Named groups are handled exactly like complex types, so a group name acts as a type
            // in every key, and ref candidates resolve through these keys. Group references also
            // match this path, but they have no name attribute and are skipped.
            xnl = xmlDoc.SelectNodes("//xsd:group", nsmgr);
            foreach (XmlNode ct in xnl)
            {
                XmlAttribute complexType = ct.Attributes["name"];

                if (complexType != null)
                {
                    string name = complexType.Value;
                    ParseNodeAnnotation(name, ct, nsmgr);

                    topLevelElements = ct.SelectNodes(".//xsd:extension", nsmgr);
                    foreach (XmlNode extend in topLevelElements)
                    {
                        string baseType = extend.Attributes["base"].Value;
                        description.Remove("base:" + name);
                        description.Add("base:" + name, baseType);
                        extendJoin = "extend:" + baseType;
                        string content = (string)description[extendJoin];
                        if (content != null)
                        {
                            if ((";" + content + ";").IndexOf(";" + name + ";") < 0)
                                content = content + ";" + name;
                            description.Remove(extendJoin);
                        }
                        else
                            content = name;
                        description.Add(extendJoin, content);
                    }

                    topLevelElements = ct.SelectNodes(".//xsd:group", nsmgr);
                    foreach (XmlNode group in topLevelElements)
                    {
                        extendJoin = "ref:" + name;
                        string candidateVal = group.Attributes["ref"].Value; 
                        if (description.ContainsKey(extendJoin))
                         {
                             {
                                 candidateVal += ";" + description[extendJoin];
                                 description.Remove(extendJoin);
                             }
                         }
                        description.Add(extendJoin, candidateVal);
                    }

                    topLevelElements = ct.SelectNodes(".//xsd:element", nsmgr);
                    foreach (XmlNode element in topLevelElements)
                    {
                        string elementName = "";
                        XmlAttribute elName = element.Attributes["name"];
                        if (null == elName)
                        {
                            elName = element.Attributes["ref"];
                            extendJoin = "ref:" + name;
                            string candidateVal = element.Attributes["ref"].Value; 
                            if(description.ContainsKey(extendJoin))
                            {
                                candidateVal += ";" + description[extendJoin];
                                description.Remove(extendJoin);
                            }
                            description.Add(extendJoin, candidateVal);
                        }
                        elementName = elName.Value;
                        ParseNodeAnnotation(name + "/" + elementName, element, nsmgr);
                        elName = element.Attributes["type"];
                        if (elName != null)
                        {
                            string elementType = element.Attributes["type"].Value;
                            extendJoin = "type:" + name + "/" + elementName;
                            if (!description.ContainsKey(extendJoin))
                                description.Add(extendJoin, elementType);
                        }
                    }
                }
            }
        }
        /// <summary>
        /// Returns the live table rather than a copy, so changes made through it affect later
        /// lookups.
        /// </summary>
        public SortedList GetAllDocumentations()
        {
            return description;
        }

        /// <summary>
        /// Returns the same fixed text for every attribute.
        /// </summary>
        public string Description(FpMLAttribute a)
        {
            return "Attribute has no description";
        }

        public string Description(FpMLElementBase e)
        {
            return Description(e, "en");
        }

        public string Description(string type, string element)
        {
            return Description(type, element, "en");
        }

        /// <summary>
        /// Lookup order is: a stored base link (the type's own entries, then its base type), then an
        /// exact "lang:type/element" entry, then each ref candidate in turn. After that it tries
        /// "lang:element", the same name with its first letter in upper case, and finally the
        /// element's declared type.
        /// </summary>
        public string Description(string type, string element, string lang)
        {
            string desc;
            // A stored "base:X" entry: X's own entry and refs are searched first, then the search
            // goes on to X's base type. This can chain up several levels of inheritance.
            if (type.StartsWith("base:") && description.ContainsKey(type))
            {
                desc = type.Substring(5);
                // X is searched only when it has a direct entry or a ref list; otherwise the
                // search goes straight on to X's base.
                if (description.ContainsKey(lang + ":" + desc + "/" + element) || description.ContainsKey("ref:" + desc))
                {
                    desc = Description(desc, element, lang);
                    // A result is kept when IndexOf gives -1 or 0. The failure text always has
                    // type and a slash before the phrase, so a failed lookup never passes; real
                    // text containing the phrase anywhere after its first character also counts as
                    // a miss.
                    if (0 >= desc.ToLower().IndexOf("no description"))
                        return desc;
                }
                // Example: if base:Bond is stored as UnderlyingAsset and Bond misses, the next
                // call takes base:UnderlyingAsset. If that key is absent, the prefix is stripped
                // and UnderlyingAsset is searched as a plain type.
                return Description("base:" + description[type], element, lang);
            }

            type = type.Replace("base:", "");
            if (description.ContainsKey(lang + ":" + type + "/" + element))
                return (string)description[lang + ":" + type + "/" + element];

            // With a ref list, the answer comes from a candidate or is the failure text. Only
            // types without refs try lang:element, then the name with an upper-case first letter
            // (trade becomes en:Trade), then the declared type's entry. These fallbacks need a
            // non-empty element name.
            if (description.ContainsKey("ref:" + type))
            {
                // Split with a count of 20 yields at most 20 pieces, so with 21 candidates the
                // last piece is c20;c21 and is looked up as one name.
                string[] candidates = ((string)description["ref:" + type]).Split(";".ToCharArray(), 20);
                foreach (string candidate in candidates)
                {
                    // Each candidate is searched as a plain type, so a group resolves through its
                    // own lang:group/element key or its own refs, and nested refs are followed in
                    // turn.
                    string candidateDescription = Description(candidate, element, lang);
                    if (null != candidateDescription && 0 >= candidateDescription.ToLower().IndexOf("no description"))
                    {
                        return candidateDescription;
                    }
                }
                return type + "/" + element + "/" + lang + ": No description";
            }
            else
                if (description.ContainsKey(lang + ":" + element))
                    return (string)description[lang + ":" + element];
                else
                    if (description.ContainsKey(lang + ":" + element.Substring(0, 1).ToUpper() + element.Substring(1)))
                        return (string)description[lang + ":" + element.Substring(0, 1).ToUpper() + element.Substring(1)];
                    else
                        if (description.ContainsKey("type:" + type + "/" + element) && description.ContainsKey(lang + ":" + description["type:" + type + "/" + element]))
                            return (string)description[lang + ":" + description["type:" + type + "/" + element]];
            else
                return type + "/" + element + "/" + lang + ": No description";
        }

        /// <summary>
        /// Requires e.parent. When the exact key misses, the lookup restarts with a base: prefix:
        /// it follows a stored base chain if there is one, and otherwise acts as the plain search.
        /// </summary>
        public string Description(FpMLElementBase e, string lang)
        {
            string xmlkey = lang + ":" + e.parent.GetTypeName() + "/" + e.tagName;
            if (description.ContainsKey(xmlkey))
                return (string)description[xmlkey];
            else
                return Description("base:" + e.parent.GetTypeName(), e.tagName, lang);
        }

        /// <summary>
        /// An existing entry is kept, whereas ParseNodeAnnotation overwrites.
        /// </summary>
        public void AddDescription(string key, string value)
        {
            if (!description.Contains(key))
                description.Add(key, value);
        }
    }
}

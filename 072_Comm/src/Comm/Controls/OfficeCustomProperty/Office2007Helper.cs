/*
 * Reads and changes custom properties of zip-based Office packages by working on the
 * docProps/custom.xml part directly. Each method extracts that part into a fresh folder under
 * %TEMP% and loads it with XmlDocument, using the cp and vt prefixes for the two custom-property
 * namespaces. It finds cp:property elements by their name attribute and deletes the folder at the
 * end. Methods that change the part save it and put it back into the package with
 * ZipFile.UpdateZipFile. AddCustomProperty can also create the part when the package has none, and
 * in that case it registers the part in [Content_Types].xml and _rels/.rels so the package refers
 * to it. No state is kept between calls.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using Comm.Library.Zip;

namespace Comm.Controls.OfficeCustomProperty
{
    /// <summary>
    /// Office 2007以上自定义属性辅助帮助类
    /// </summary>
    /// <remarks>
    /// 创建时间:2012.10.08
    /// 修改时间:2012.10.08
    /// </remarks>
    internal class Office2007Helper : ICustomProperty
    {

        public Dictionary<string, string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string, string> dictionaryProperties = new Dictionary<string, string>();
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return dictionaryProperties;

            string newFilePath = string.Empty;

            UnZipFile unzip = new UnZipFile();

            // The temp root comes from the TEMP environment variable, so that variable must be
            // set.
            string tempDirPath = Environment.GetEnvironmentVariable("TEMP");

            //生成一个临时目录
            string tempTargetPath;
            // The loop draws GUIDs in "N" form (32 hex digits, no hyphens) until the folder name
            // is unused, so concurrent calls never share a working folder.
            do
            {
                tempTargetPath = Path.Combine(tempDirPath, Guid.NewGuid().ToString("N"));
            }
            while (Directory.Exists(tempTargetPath));
            Directory.CreateDirectory(tempTargetPath);

            //解压出custom.xml文件
            unzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\\\custom.xml)", tempTargetPath);

            string xmlFilePath = Path.Combine(tempTargetPath, "custom.xml");

            // A package without a custom part yields an empty dictionary.
            if (File.Exists(xmlFilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                // A null resolver stops Load from fetching external resources such as DTDs
                // referenced by the file.
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);


                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

                ns.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                ns.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                //获取所有属性item
                XmlNodeList xmlItemCollection = xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                foreach (XmlNode propertyNode in xmlItemCollection)
                {
                    // Properties whose name attribute is missing or empty are skipped.
                    string pName = (propertyNode.Attributes["name"] == null ? string.Empty : propertyNode.Attributes["name"].Value.ToString());
                    if (string.IsNullOrEmpty(pName))
                    {
                        continue;
                    }

                    // InnerText returns the text of the typed child. For example,
                    // <vt:lpwstr>abc</vt:lpwstr> gives "abc", and a number such as
                    // <vt:i4>5</vt:i4> gives "5".
                    string pValue = propertyNode.InnerText;
                    // A name that appears twice makes Dictionary.Add throw.
                    dictionaryProperties.Add(pName, pValue);

                }


            }
            // The working folder is deleted recursively once the values are copied out.
            Directory.Delete(tempTargetPath, true);
            return dictionaryProperties;

        }

        public string GetCustomProperty(string fileFullPath, object propertyName)
        {
            string propertyValue = string.Empty;
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return null;

            string newFilePath = string.Empty;

            UnZipFile unzip = new UnZipFile();

            string tempDirPath = Environment.GetEnvironmentVariable("TEMP");

            //生成一个临时目录
            string tempTargetPath;
            do
            {
                tempTargetPath = Path.Combine(tempDirPath, Guid.NewGuid().ToString("N"));
            }
            while (Directory.Exists(tempTargetPath));
            Directory.CreateDirectory(tempTargetPath);

            //解压出custom.xml文件
            unzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\\\custom.xml)", tempTargetPath);

            string xmlFilePath = Path.Combine(tempTargetPath, "custom.xml");

            if (File.Exists(xmlFilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);


                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

                ns.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                ns.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                //获取所有属性item
                XmlNodeList xmlItemCollection = xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                foreach (XmlNode propertyNode in xmlItemCollection)
                {
                    string pName = (propertyNode.Attributes["name"] == null ? string.Empty : propertyNode.Attributes["name"].Value.ToString());
                    if (string.IsNullOrEmpty(pName))
                    {
                        continue;
                    }

                    string pValue = propertyNode.InnerText;

                    // The string is compared with an object argument: the match is exact and
                    // case-sensitive, and a non-string propertyName never matches.
                    if (pName.Equals(propertyName))
                    {
                        propertyValue = pValue;
                        break;
                    }

                }


            }
            Directory.Delete(tempTargetPath, true);
            return propertyValue;
        }

        public bool AddCustomProperty(string fileFullPath, string propertyName, string proertyValue)
        {
            bool result = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return false;
            // Declared outside the try so the catch can still find the folder and remove it.
            string tempTargetPath = null;
            try
            {
                string newFilePath = string.Empty;

                UnZipFile unzip = new UnZipFile();

                string tempDirPath = Environment.GetEnvironmentVariable("TEMP");

                //生成一个临时目录
                do
                {
                    tempTargetPath = Path.Combine(tempDirPath, Guid.NewGuid().ToString("N"));
                }
                while (Directory.Exists(tempTargetPath));
                Directory.CreateDirectory(tempTargetPath);

                //解压出custom.xml文件
                unzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\\\custom.xml)", tempTargetPath);

                string xmlFilePath = Path.Combine(tempTargetPath, "custom.xml");

                bool flag = false;
                // A missing part is created as an empty Properties document. flag remembers this,
                // so the package's content types and relationships get entries for the new part
                // further down.
                if (!File.Exists(xmlFilePath))
                {
                    CreateCustomXml(xmlFilePath);
                    flag = true;
                }
              
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);


                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

                ns.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                ns.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");


                //获取所有属性item
                XmlNodeList xmlItemCollection = xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                bool IsInner = false;

               
                foreach (XmlNode propertyNode in xmlItemCollection)
                {
                    string pName = (propertyNode.Attributes["name"] == null ? string.Empty : propertyNode.Attributes["name"].Value.ToString());
                    if (string.IsNullOrEmpty(pName))
                    {
                        continue;
                    }

                    string pValue = propertyNode.InnerText;
                    if (pName.Equals(propertyName))
                    {
                        // Only the text of the first child changes, so an existing typed element
                        // keeps its type. For example, <vt:i4> stays vt:i4 with the new text.
                        XmlNode node = propertyNode.FirstChild;
                        node.InnerText = proertyValue;
                        IsInner = true;
                        break;
                    }

                }

                //为空，表示节点不存在,则新建
                if (!IsInner)
                {
                    // The new element is created in the cp namespace with no prefix, which matches
                    // the default-namespace form used by CreateCustomXml.
                    XmlNode parentNode = xmlDoc.SelectSingleNode("//cp:Properties", ns);

                    XmlElement childNode = xmlDoc.CreateElement("", "property", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");

                    XmlAttribute attrFmt = xmlDoc.CreateAttribute("fmtid");
                    // Every new property gets this same fixed fmtid value.
                    attrFmt.Value = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";

                    //生成唯一ID
                   XmlNodeList propCollection= xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                   // The new pid is one above the highest pid present and never below 2. For
                   // example, existing pids 2, 3 and 5 give 6, and an empty part gives 2.
                   int pidValue = 2;

                   foreach (XmlNode node in propCollection)
                   {
                        string pIDValue = node.Attributes["pid"].Value;
                        if (!string.IsNullOrEmpty(pIDValue))
                        {
                            int tempPid = Convert.ToInt32(pIDValue);
                            if (tempPid >= pidValue)
                                pidValue = tempPid + 1;
                        }
                   }

                    XmlAttribute attrPid = xmlDoc.CreateAttribute("pid");
                    attrPid.Value = pidValue.ToString();


                    XmlAttribute attrName = xmlDoc.CreateAttribute("name");
                    attrName.Value = propertyName;


                    // New properties are always stored as vt:lpwstr strings.
                    XmlNode valueNode = xmlDoc.CreateElement("vt", "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                    valueNode.InnerText = proertyValue;

                    childNode.AppendChild(valueNode);
                    childNode.Attributes.Append(attrFmt);
                    childNode.Attributes.Append(attrPid);
                    childNode.Attributes.Append(attrName);
                    // The finished element is added as the last property.
                    parentNode.AppendChild(childNode);

                }

                xmlDoc.Save(xmlFilePath);
                ZipFile file = new ZipFile();
                // The edited custom.xml replaces the docProps/custom.xml entry inside the package.
                file.UpdateZipFile(fileFullPath, xmlFilePath, "docProps/custom.xml");

               
                //如果原先是Excel文件，则需要手动添加以下
                if (flag)
                {
                    unzip.ExtractFile(fileFullPath, @"\[Content_Types\]\.xml", tempTargetPath);

                    string contentTypesFilePath = Path.Combine(tempTargetPath, "[Content_Types].xml");

                    XmlDocument contentDocument = new XmlDocument();
                    contentDocument.XmlResolver = null;

                    contentDocument.Load(contentTypesFilePath);

                    XmlNamespaceManager contentNs = new XmlNamespaceManager(xmlDoc.NameTable);
                    contentNs.AddNamespace("ct", "http://schemas.openxmlformats.org/package/2006/content-types");
                    // Looks for an Override entry for the part, and a new one with the
                    // custom-properties content type is built only when none is found.
                    XmlNode conNode = contentDocument.SelectSingleNode("//ct:Types/ct:Override[@PartName='/docProps/custom.xml']", contentNs);

                    if (conNode == null)
                    {
                        conNode = contentDocument.CreateElement("", "Override", "http://schemas.openxmlformats.org/package/2006/content-types");

                        XmlAttribute partValue = contentDocument.CreateAttribute("PartName");
                        partValue.Value = "/docProps/custom.xml";

                        XmlAttribute ctValue = contentDocument.CreateAttribute("ContentType");
                        ctValue.Value = "application/vnd.openxmlformats-officedocument.custom-properties+xml";

                        conNode.Attributes.Append(partValue);
                        conNode.Attributes.Append(ctValue);
                    }

                    XmlNode typeNode = contentDocument.SelectSingleNode("//ct:Types", contentNs);

                    // If the Override already existed, AppendChild moves it to the end of Types
                    // rather than adding a second copy.
                    typeNode.AppendChild(conNode);

                    contentDocument.Save(contentTypesFilePath);

                    ZipFile zipConFile = new ZipFile();

                    zipConFile.UpdateZipFile(fileFullPath, contentTypesFilePath, "[Content_Types].xml");

                    //.rels文件修改
                    unzip.ExtractFile(fileFullPath, @"(_rels/\.rels)|(_rels\\\.rels)", tempTargetPath);

                    string relsPath = Path.Combine(tempTargetPath, ".rels");

                    XmlDocument relsDoc = new XmlDocument();
                    relsDoc.XmlResolver = null;

                    relsDoc.Load(relsPath);
                    XmlNamespaceManager relsNs = new XmlNamespaceManager(relsDoc.NameTable);
                    relsNs.AddNamespace("rs", "http://schemas.openxmlformats.org/package/2006/relationships");

                    XmlNode relsNode = relsDoc.SelectSingleNode("//rs:Relationships/rs:Relationship[@Target='docProps/custom.xml']",
                            relsNs);

                    if (relsNode == null)
                    {
                        //生成唯一ID
                        XmlNodeList proCollection = relsDoc.SelectNodes("//rs:Relationships/rs:Relationship", relsNs);

                        // The new Id is one above the highest numeric rId, and never below 1. For
                        // example, rId1 and rId3 give rId4, and Ids without the "rId" prefix are
                        // ignored.
                        int ridValue = 1;

                        foreach (XmlNode node in proCollection)
                        {
                            string pIDValue = node.Attributes["Id"].Value;
                            if (!string.IsNullOrEmpty(pIDValue)&&pIDValue.StartsWith("rId"))
                            {
                                // A non-numeric suffix such as "rIdX" makes Convert throw, and the
                                // catch turns that into a false result.
                                int tempPid = Convert.ToInt32(pIDValue.Substring(3));
                                if (tempPid >= ridValue)
                                    ridValue = tempPid + 1;
                            }
                        }




                        relsNode = relsDoc.CreateElement("", "Relationship", "http://schemas.openxmlformats.org/package/2006/relationships");

                        XmlAttribute idAttr = relsDoc.CreateAttribute("Id");
                        idAttr.Value = string.Format("rId{0}",ridValue);

                        XmlAttribute typeValue = relsDoc.CreateAttribute("Type");
                        typeValue.Value = "http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";


                        XmlAttribute targetValue = relsDoc.CreateAttribute("Target");
                        targetValue.Value = "docProps/custom.xml";

                        relsNode.Attributes.Append(idAttr);
                        relsNode.Attributes.Append(typeValue);
                        relsNode.Attributes.Append(targetValue);

                    }

                    XmlNode relsNodeParent = relsDoc.SelectSingleNode("//rs:Relationships", relsNs);
                    // As with the Override, an existing relationship is only moved to the end,
                    // never duplicated.
                    relsNodeParent.AppendChild(relsNode);

                    relsDoc.Save(relsPath);

                    ZipFile zipRelFile = new ZipFile();

                    // The updated .rels file is written back under the _rels/.rels entry inside
                    // the package.
                    zipRelFile.UpdateZipFile(fileFullPath, relsPath, "_rels/.rels");

                }

                result = true;
                Directory.Delete(tempTargetPath, true);
            }
            catch
            {
                // Any failure returns false, and removing the working folder is best effort, so an
                // error during cleanup is ignored.
                result = false;
                try
                {
                    if (tempTargetPath != null && Directory.Exists(tempTargetPath))
                        Directory.Delete(tempTargetPath, true);
                }
                catch
                {
                }
            }

            return result;


        }

        /// <summary>
        /// Writes a minimal custom-properties document: a Properties root with the default
        /// namespace and the vt prefix declared through xmlns attributes, and no property children.
        /// The declared namespaces only take effect when the saved text is parsed again, which
        /// AddCustomProperty does by loading the file. The method returns true whenever it
        /// finishes, and errors surface as exceptions.
        /// </summary>
        private bool CreateCustomXml(string filePath)
        {
            bool result = false;
            XmlDocument doc = new XmlDocument();
            XmlDeclaration dec = doc.CreateXmlDeclaration("1.0", "UTF-8", "yes");

            XmlElement root = doc.CreateElement("Properties");

            XmlAttribute xmlns=doc.CreateAttribute("xmlns");

            xmlns.Value="http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";



            XmlAttribute vt = doc.CreateAttribute("xmlns:vt");

            vt.Value="http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

            root.Attributes.Append(xmlns);

            root.Attributes.Append(vt);


            doc.AppendChild(dec);
            doc.AppendChild(root);
            doc.Save(filePath);
            result = true;
            return result;
        }


        /// <summary>
        /// Removes the first property whose name matches and writes the part back into the package.
        /// A missing part or an unmatched name returns false and leaves the package untouched. The
        /// pids of the remaining properties are not renumbered, and because there is no try block,
        /// IO and XML errors reach the caller.
        /// </summary>
        public bool RemoveCustomProperty(string fileFullPath, string propertyName)
        {
            bool result = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return result;


            string tempDirPath = Environment.GetEnvironmentVariable("TEMP");

            //生成一个临时目录
            string tempTargetPath;
            do
            {
                tempTargetPath = Path.Combine(tempDirPath, Guid.NewGuid().ToString("N"));
            }
            while (Directory.Exists(tempTargetPath));
            Directory.CreateDirectory(tempTargetPath);




            UnZipFile unzip = new UnZipFile();

            unzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\\\custom.xml)", tempTargetPath);

            string xmlFilePath = Path.Combine(tempTargetPath, "custom.xml");

            if (File.Exists(xmlFilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);


                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

                ns.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                ns.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                //获取所有属性item
                XmlNodeList xmlItemCollection = xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                bool IsInner = false;

              


                foreach (XmlNode propertyNode in xmlItemCollection)
                {
                    string pName = (propertyNode.Attributes["name"] == null ? string.Empty : propertyNode.Attributes["name"].Value.ToString());

                    if (string.IsNullOrEmpty(pName))
                    {
                        continue;
                    }

                    string pValue = propertyNode.InnerText;


                    if (pName.Equals(propertyName))
                    {
                        // The part is saved right after the removal, and the loop breaks at once,
                        // so later nodes are never visited after the change.
                        propertyNode.ParentNode.RemoveChild(propertyNode);
                        xmlDoc.Save(xmlFilePath);
                        IsInner = true;
                        break;
                    }

                }


                if (IsInner)
                {
                    ZipFile file = new ZipFile();
                    file.UpdateZipFile(fileFullPath, xmlFilePath, "docProps/custom.xml");
                    result = true;
                }

            }

            Directory.Delete(tempTargetPath, true);


            return result;
        }



        /// <summary>
        /// Changes the value of an existing property only. An absent name or a missing part returns
        /// false and never creates anything, which is the job of AddCustomProperty. Errors are not
        /// caught here.
        /// </summary>
        public bool SetCustomProperty(string fileFullPath, string propertyName, string propertyValue)
        {
            bool result = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath))
                return result;


            string tempDirPath = Environment.GetEnvironmentVariable("TEMP");

            //生成一个临时目录
            string tempTargetPath;
            do
            {
                tempTargetPath = Path.Combine(tempDirPath, Guid.NewGuid().ToString("N"));
            }
            while (Directory.Exists(tempTargetPath));
            Directory.CreateDirectory(tempTargetPath);




            UnZipFile unzip = new UnZipFile();

            unzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\\\custom.xml)", tempTargetPath);

            string xmlFilePath = Path.Combine(tempTargetPath, "custom.xml");

            if (File.Exists(xmlFilePath))
            {
                XmlDocument xmlDoc = new XmlDocument();
                xmlDoc.XmlResolver = null;
                xmlDoc.Load(xmlFilePath);


                XmlNamespaceManager ns = new XmlNamespaceManager(xmlDoc.NameTable);

                ns.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                ns.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                //获取所有属性item
                XmlNodeList xmlItemCollection = xmlDoc.SelectNodes("//cp:Properties/cp:property", ns);

                bool IsInner = false;




                foreach (XmlNode propertyNode in xmlItemCollection)
                {
                    string pName = (propertyNode.Attributes["name"] == null ? string.Empty : propertyNode.Attributes["name"].Value.ToString());

                    if (string.IsNullOrEmpty(pName))
                    {
                        continue;
                    }

                    string pValue = propertyNode.InnerText;


                    if (pName.Equals(propertyName))
                    {
                        
                        //修改属性值
                        XmlNode proNode = propertyNode.FirstChild;

                        // Only the text of the first child is replaced, so the property keeps its
                        // existing value type.
                        proNode.InnerText = propertyValue;

                        xmlDoc.Save(xmlFilePath);
                        IsInner = true;
                        break;
                    }

                }


                if (IsInner)
                {
                    ZipFile file = new ZipFile();
                    file.UpdateZipFile(fileFullPath, xmlFilePath, "docProps/custom.xml");
                    result = true;
                }

            }

            Directory.Delete(tempTargetPath, true);


            return result;
        }





        
    }
}

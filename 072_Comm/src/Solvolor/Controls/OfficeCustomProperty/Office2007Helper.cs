/*
 * Reads and edits custom document properties of Open XML packages. Each method extracts
 * docProps/custom.xml into a new GUID-named folder under %TEMP%, edits it with XmlDocument, writes
 * the part back into the package with the zip library, and deletes the folder when done. Reads map
 * each property name to the inner text of its element. Set and Remove change only a property that
 * already exists. Add updates an existing property or appends a new one with the next free pid.
 * When custom.xml had to be created, Add also registers the part in [Content_Types].xml and
 * _rels/.rels.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Xml;
using System.IO;
using DSOFile;

namespace Solvolor.Controls.OfficeCustomProperty
{
    /// <summary>
    ///  Office2007文件帮助类
    /// </summary>
    internal class Office2007Helper : ICustomProperty
    {
        #region ICustomProperty 成员

        public  Dictionary<string,string> GetCustomProperties(string fileFullPath)
        {
            Dictionary<string, string> customProperties = new Dictionary<string,string>();

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return customProperties;

            //解压出文件，获取其中的custom.xml文件
            Solvolor.Library.Zip.UnZipFile uzip = new Solvolor.Library.Zip.UnZipFile();
            // Depends on the TEMP environment variable. The folder made under it holds only this
            // call's extracted files.
            string rootDir = Environment.GetEnvironmentVariable("TEMP");

            //获取可用路径
            string idFolder;
            do
            {
                // Format N gives 32 hex digits with no dashes. The loop draws again until the name
                // is unused, so the folder does not exist yet when it is created.
                idFolder = Path.Combine(rootDir, Guid.NewGuid().ToString("N"));
            } while (Directory.Exists(idFolder));

            Directory.CreateDirectory(idFolder);
            // The regex accepts either path separator in the entry name. The extracted file is
            // then looked for directly in idFolder, without a docProps subfolder.
            uzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\custom.xml)", idFolder);

            string customXmlFilePath = Path.Combine(idFolder, @"custom.xml");
            // A package with no custom.xml yields an empty dictionary.
            if (File.Exists(customXmlFilePath))
            {
                //加载xml
                XmlDocument xdoc = new XmlDocument();
                // With no resolver, any external DTDs or entities referenced by the extracted part
                // are not fetched.
                xdoc.XmlResolver = null;
                xdoc.Load(customXmlFilePath);

                //设置命名空间
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                // These URIs bind the prefixes used in the XPath below. Only the namespace URIs
                // have to match; the prefixes written in the file itself do not matter.
                nsmgr.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                nsmgr.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                // The leading // finds Properties elements anywhere in the document, not only at
                // the root.
                XmlNodeList nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                foreach (XmlNode node in nodes)
                {
                    // A property with no name attribute, or an empty one, is skipped.
                    string propertyName = node.Attributes["name"] == null ? string.Empty : node.Attributes["name"].Value.ToString();
                    if (string.IsNullOrEmpty(propertyName))
                    {
                        continue;
                    }
                    // InnerText flattens the typed child element: <vt:lpwstr>abc</vt:lpwstr> gives
                    // "abc" and <vt:i4>5</vt:i4> gives "5", so the value's type is lost.
                    string propertyValue = node.InnerText;

                    // Add throws if the part holds two properties with the same name.
                    customProperties.Add(propertyName, propertyValue);
                    
                }

            }

            // Deletes the extracted copy. The package itself is only read by this method.
            Directory.Delete(idFolder,true);

            return customProperties;
        }


        public string GetCustomProperty(string fileFullPath, object propertyName)
        {
            string propertyValue = string.Empty;

            // As in the OLE helper, a missing file gives null, while a missing part or property
            // gives an empty string.
            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return null;

            //解压出文件，获取其中的custom.xml文件
            Solvolor.Library.Zip.UnZipFile uzip = new Solvolor.Library.Zip.UnZipFile();
            string rootDir = Environment.GetEnvironmentVariable("TEMP");

            //获取可用路径
            string idFolder;
            do
            {
                idFolder = Path.Combine(rootDir, Guid.NewGuid().ToString("N"));
            } while (Directory.Exists(idFolder));

            Directory.CreateDirectory(idFolder);
            uzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\custom.xml)", idFolder);

            string customXmlFilePath = Path.Combine(idFolder, @"custom.xml");
            if (File.Exists(customXmlFilePath))
            {
                //加载xml
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(customXmlFilePath);

                //设置命名空间
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                nsmgr.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                nsmgr.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                XmlNodeList nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                foreach (XmlNode node in nodes)
                {
                    string name = node.Attributes["name"] == null ? string.Empty : node.Attributes["name"].Value.ToString();
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }
                    string value = node.InnerText;

                    // string.Equals(object) matches only when propertyName is a string with the
                    // same characters, compared case-sensitively.
                    if(name.Equals(propertyName))
                    {
                        propertyValue = value;
                        break;
                    }
                    
                }

            }

            Directory.Delete(idFolder, true);

            return propertyValue;

        }

        /// <summary>
        /// The whole body runs in a try, so a failure at any step, from extraction to the last zip
        /// update, returns false. The finally block removes the temp folder in every case.
        /// </summary>
        public bool AddCustomProperty(string fileFullPath, string propertyName, string proertyValue)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return false;

            // Declared outside the try so that finally can still delete the folder when a later
            // step throws.
            string idFolder = null;
            try
            {
                //解压出文件，获取其中的custom.xml文件
                Solvolor.Library.Zip.UnZipFile uzip = new Solvolor.Library.Zip.UnZipFile();
                string rootDir = Environment.GetEnvironmentVariable("TEMP");

                //获取可用路径
                do
                {
                    idFolder = Path.Combine(rootDir, Guid.NewGuid().ToString("N"));
                } while (Directory.Exists(idFolder));

                Directory.CreateDirectory(idFolder);
                uzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\custom.xml)", idFolder);

                string customXmlFilePath = Path.Combine(idFolder, @"custom.xml");
                // Set only when custom.xml had to be created, since the package then has no
                // content-type entry or relationship for the part yet.
                bool newRelationship=false;
                if (!File.Exists(customXmlFilePath))
                {
                    //创建
                    CreateCustomXml(customXmlFilePath);
                    newRelationship = true;
                }

                    //加载xml
                    XmlDocument xdoc = new XmlDocument();
                    xdoc.XmlResolver = null;
                    xdoc.Load(customXmlFilePath);

                    //设置命名空间
                    XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                    nsmgr.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                    nsmgr.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                    XmlNodeList nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                    bool changed = false;
                    foreach (XmlNode node in nodes)
                    {
                        string name = node.Attributes["name"] == null ? string.Empty : node.Attributes["name"].Value.ToString();
                        if (string.IsNullOrEmpty(name))
                        {
                            continue;
                        }

                        if (name.Equals(propertyName))
                        {
                            // Writes into the first child of the property, the typed value
                            // element, and keeps that element's type; a property stored as a
                            // number gets the new text as given.
                            XmlNode child = node.FirstChild;
                            child.InnerText = proertyValue;
                            changed = true;
                            break;
                        }

                    }

                    //没找到 则新添加属性
                    if (!changed)
                    {
                        // The Properties root, whether it came from the package or was just
                        // created.
                        XmlNode parent = xdoc.SelectSingleNode(@"//cp:Properties", nsmgr);
                        // An empty prefix with the custom-properties namespace puts the element in
                        // the root's default namespace, so no prefix is written.
                        XmlElement newProperty = xdoc.CreateElement(@"", "property", @"http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                        XmlAttribute at1 = xdoc.CreateAttribute("fmtid");
                        at1.Value = "{D5CDD505-2E9C-101B-9397-08002B2CF9AE}";
                        nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                        // pid starts at 2 and ends one above the largest pid found. With pids 2, 3
                        // and 7 it goes 2 to 3, 3 to 4, then 4 to 8, so the result is 8; with no
                        // properties it stays 2.
                        int pidNo = 2;
                        foreach (XmlNode node in nodes)
                        {
                            // Convert.ToInt32 throws on a non-numeric pid, and the outer catch
                            // turns that into a false result.
                            string pid = node.Attributes["pid"].Value;
                            if (!string.IsNullOrEmpty(pid))
                            {
                                int no = Convert.ToInt32(pid);
                                if (no >= pidNo)
                                {
                                    pidNo = no + 1;
                                }
                            }
                        }
                        XmlAttribute at2 = xdoc.CreateAttribute("pid");
                        at2.Value = pidNo.ToString();
                        XmlAttribute at3 = xdoc.CreateAttribute("name");
                        at3.Value = propertyName;
                        // New values are always written as vt:lpwstr, a string, whatever the text
                        // holds.
                        XmlNode child = xdoc.CreateElement("vt", "lpwstr", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");
                        child.InnerText = proertyValue;
                        newProperty.AppendChild(child);
                        newProperty.Attributes.Append(at1);
                        newProperty.Attributes.Append(at2);
                        newProperty.Attributes.Append(at3);
                        parent.AppendChild(newProperty);
                    }



                    //保存
                    xdoc.Save(customXmlFilePath);

                    //更新到zip文件
                    Solvolor.Library.Zip.ZipFile zf = new Solvolor.Library.Zip.ZipFile();
                    // Replaces the part in the package under the entry name docProps/custom.xml,
                    // with forward slashes as used inside the zip.
                    zf.UpdateZipFile(fileFullPath, customXmlFilePath, "docProps/custom.xml");

                    //更新关系到[Content_Types].xml
                    if (newRelationship)
                    {
                        #region 更新[Content_Types].xml
                        // Extracted only now, after custom.xml has been written back, so the file
                        // comes from the current package.
                        uzip.ExtractFile(fileFullPath, @"\[Content_Types\]\.xml", idFolder);
                        string contentTypeFilePath = Path.Combine(idFolder, @"[Content_Types].xml");
                        //加载xml
                        XmlDocument xdoc1 = new XmlDocument();
                        xdoc1.XmlResolver = null;
                        xdoc1.Load(contentTypeFilePath);

                        //设置命名空间
                        XmlNamespaceManager nsmgr1 = new XmlNamespaceManager(xdoc.NameTable);
                        nsmgr1.AddNamespace("ct", "http://schemas.openxmlformats.org/package/2006/content-types");

                        // Looks for an Override that already names the part, so a package that has
                        // one does not get a second entry.
                        XmlNode itemNodes = xdoc1.SelectSingleNode(@"//ct:Types/ct:Override[@PartName='/docProps/custom.xml']", nsmgr1);
                        if (itemNodes == null)
                        {
                            itemNodes = xdoc1.CreateElement(@"",@"Override" , @"http://schemas.openxmlformats.org/package/2006/content-types");
                            XmlAttribute att1 = xdoc1.CreateAttribute(@"PartName");
                            att1.Value = @"/docProps/custom.xml";
                            XmlAttribute att2 = xdoc1.CreateAttribute(@"ContentType");
                            att2.Value = @"application/vnd.openxmlformats-officedocument.custom-properties+xml";
                            itemNodes.Attributes.Append(att1);
                            itemNodes.Attributes.Append(att2);
                        }
                        XmlNode itemsNode = xdoc1.SelectSingleNode(@"//ct:Types", nsmgr1);
                        // AppendChild adds a new Override at the end of Types; an Override that
                        // already exists is moved to the end, not copied.
                        itemsNode.AppendChild(itemNodes);

                        //保存
                        xdoc1.Save(contentTypeFilePath);

                        //更新到zip文件
                        Solvolor.Library.Zip.ZipFile zf1 = new Solvolor.Library.Zip.ZipFile();
                        zf1.UpdateZipFile(fileFullPath, contentTypeFilePath, @"[Content_Types].xml");

                        #endregion

                        #region 更新.rels
                        // The dot in .rels is escaped in the regex, and the file lands as .rels
                        // directly in idFolder.
                        uzip.ExtractFile(fileFullPath, @"(_rels/\.rels)|(_rels\\\.rels)", idFolder);
                        string refFilePath = Path.Combine(idFolder, @".rels");
                        //加载xml
                        XmlDocument xdoc2 = new XmlDocument();
                        xdoc2.XmlResolver = null;
                        xdoc2.Load(refFilePath);

                        //设置命名空间
                        XmlNamespaceManager nsmgr2 = new XmlNamespaceManager(xdoc2.NameTable);
                        nsmgr2.AddNamespace("rs", "http://schemas.openxmlformats.org/package/2006/relationships");

                        // An existing relationship that targets the part is reused rather than
                        // duplicated.
                        XmlNode relationNode = xdoc2.SelectSingleNode(@"//rs:Relationships/rs:Relationship[@Target='docProps/custom.xml']", nsmgr2);
                        if (relationNode == null)
                        {
                            XmlNodeList tempNodes = xdoc2.SelectNodes(@"//rs:Relationships/rs:Relationship", nsmgr2);
                            // Id ends one above the largest rIdN. For example, rId1, rId2 and rId5
                            // give rId6. Ids that do not start with rId are ignored.
                            int Id = 1;
                            foreach (XmlNode tempNode in tempNodes)
                            {
                                string id=tempNode.Attributes["Id"].Value;
                                if(!string.IsNullOrEmpty(id)&&id.StartsWith("rId"))
                                {
                                 // Substring(3) drops the rId prefix, so rId12 gives 12. A
                                 // non-numeric rest throws, which the outer catch turns into
                                 // false.
                                 int no=Convert.ToInt32(id.Substring(3));
                                 if(no>=Id)
                                 {
                                     Id=no+1;
                                 }
                                }
                            }

                            relationNode = xdoc2.CreateElement(@"", @"Relationship", @"http://schemas.openxmlformats.org/package/2006/relationships");
                            XmlAttribute att1 = xdoc2.CreateAttribute(@"Id");
                            att1.Value =string.Format (@"rId{0}",Id);
                            XmlAttribute att2 = xdoc2.CreateAttribute(@"Type");
                            att2.Value =@"http://schemas.openxmlformats.org/officeDocument/2006/relationships/custom-properties";
                            XmlAttribute att3 = xdoc2.CreateAttribute(@"Target");
                            att3.Value =@"docProps/custom.xml";
                            relationNode.Attributes.Append(att1);
                            relationNode.Attributes.Append(att2);
                            relationNode.Attributes.Append(att3);
                        }
                        XmlNode itemsNode1 = xdoc2.SelectSingleNode(@"//rs:Relationships", nsmgr2);
                        itemsNode1.AppendChild(relationNode);

                        //保存
                        xdoc2.Save(refFilePath);

                        //更新到zip文件
                        Solvolor.Library.Zip.ZipFile zf2 = new Solvolor.Library.Zip.ZipFile();
                        // The relationship target is relative to the package root, because
                        // _rels/.rels sits at the root.
                        zf2.UpdateZipFile(fileFullPath, refFilePath, @"_rels/.rels");
                        #endregion

                    }

                    // Set only after every zip update has gone through.
                    ret = true;

                    // The temporary folder is removed here on success, and in the finally block
                    // if an exception is thrown.
                    Directory.Delete(idFolder, true);
                
            }
            catch
            {
                ret = false;
            }
            finally
            {
                if (idFolder != null && Directory.Exists(idFolder))
                {
                    try
                    {
                        Directory.Delete(idFolder, true);
                    }
                    catch
                    {
                    }
                }
            }

            return ret;
        }

        /// <summary>
        /// Writes a minimal custom.xml: an XML declaration with standalone yes and an empty
        /// Properties root that declares the default and vt namespaces. It always returns true, and
        /// AddCustomProperty ignores the result.
        /// </summary>
        private bool CreateCustomXml(string filePath)
        {
            bool ret = false;

            XmlDocument doc = new XmlDocument();
            var dlc=doc.CreateXmlDeclaration("1.0","UTF-8","yes");
            XmlElement pts = doc.CreateElement(@"", @"Properties", @"http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
            // The namespace declarations are added as attributes, so the vt prefix is declared on
            // the root even though no vt element exists yet.
            XmlAttribute atr1 = doc.CreateAttribute(@"xmlns");
                atr1.Value=@"http://schemas.openxmlformats.org/officeDocument/2006/custom-properties";
            XmlAttribute atr2 = doc.CreateAttribute(@"xmlns:vt");
                atr2.Value=@"http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes";

            pts.Attributes.Append(atr1);
            pts.Attributes.Append(atr2);

            doc.AppendChild(dlc);
            doc.AppendChild(pts);


            doc.Save(filePath);

            ret = true;

            return ret;
        }

        /// <summary>
        /// Removes only the first property with the name. Nothing is written back, and false is
        /// returned, when the part or the name is absent.
        /// </summary>
        public bool RemoveCustomProperty(string fileFullPath, string propertyName)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;

            //解压出文件，获取其中的custom.xml文件
            Solvolor.Library.Zip.UnZipFile uzip = new Solvolor.Library.Zip.UnZipFile();
            string rootDir = Environment.GetEnvironmentVariable("TEMP");

            //获取可用路径
            string idFolder;
            do
            {
                idFolder = Path.Combine(rootDir, Guid.NewGuid().ToString("N"));
            } while (Directory.Exists(idFolder));

            Directory.CreateDirectory(idFolder);
            uzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\custom.xml)", idFolder);

            string customXmlFilePath = Path.Combine(idFolder, @"custom.xml");
            if (File.Exists(customXmlFilePath))
            {
                //加载xml
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(customXmlFilePath);

                //设置命名空间
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                nsmgr.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                nsmgr.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                XmlNodeList nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                bool changed = false;
                foreach (XmlNode node in nodes)
                {
                    string name = node.Attributes["name"] == null ? string.Empty : node.Attributes["name"].Value.ToString();
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    if (name.Equals(propertyName))
                    {
                        // The loop breaks right after the removal, so the node list is not walked
                        // further once it has changed.
                        node.ParentNode.RemoveChild(node);
                        xdoc.Save(customXmlFilePath);
                        changed = true;
                        break;
                    }

                }

                if (changed)
                {
                    //保存到zip文件
                    Solvolor.Library.Zip.ZipFile zf = new Solvolor.Library.Zip.ZipFile();
                    // Only a real change is written back into the package, so an unmatched name
                    // leaves the file untouched.
                    zf.UpdateZipFile(fileFullPath, customXmlFilePath, "docProps/custom.xml");
                    ret = true;
                }

            }

            Directory.Delete(idFolder, true);
            return ret;
        }


        /// <summary>
        /// Changes the value of an existing property only. Unlike AddCustomProperty, it never
        /// creates custom.xml or a new property; in those cases it returns false.
        /// </summary>
        public bool SetCustomProperty(string fileFullPath, string propertyName,string propertyValue)
        {
            bool ret = false;

            if (string.IsNullOrEmpty(fileFullPath) || !File.Exists(fileFullPath)) return ret;

            //解压出文件，获取其中的custom.xml文件
            Solvolor.Library.Zip.UnZipFile uzip = new Solvolor.Library.Zip.UnZipFile();
            string rootDir = Environment.GetEnvironmentVariable("TEMP");

            //获取可用路径
            string idFolder;
            do
            {
                idFolder = Path.Combine(rootDir, Guid.NewGuid().ToString("N"));
            } while (Directory.Exists(idFolder));

            Directory.CreateDirectory(idFolder);
            uzip.ExtractFile(fileFullPath, @"(docProps/custom.xml)|(docProps\\custom.xml)", idFolder);

            string customXmlFilePath = Path.Combine(idFolder, @"custom.xml");
            if (File.Exists(customXmlFilePath))
            {
                //加载xml
                XmlDocument xdoc = new XmlDocument();
                xdoc.XmlResolver = null;
                xdoc.Load(customXmlFilePath);

                //设置命名空间
                XmlNamespaceManager nsmgr = new XmlNamespaceManager(xdoc.NameTable);
                nsmgr.AddNamespace("cp", "http://schemas.openxmlformats.org/officeDocument/2006/custom-properties");
                nsmgr.AddNamespace("vt", "http://schemas.openxmlformats.org/officeDocument/2006/docPropsVTypes");

                XmlNodeList nodes = xdoc.SelectNodes(@"//cp:Properties/cp:property", nsmgr);
                bool changed = false;
                foreach (XmlNode node in nodes)
                {
                    string name = node.Attributes["name"] == null ? string.Empty : node.Attributes["name"].Value.ToString();
                    if (string.IsNullOrEmpty(name))
                    {
                        continue;
                    }

                    if (name.Equals(propertyName))
                    {
                        // Writes into the first child, the typed value element, and keeps that
                        // element's type.
                        XmlNode child = node.FirstChild;
                        child.InnerText = propertyValue;
                        xdoc.Save(customXmlFilePath);
                        changed = true;
                        break;
                    }

                }

                if (changed)
                {
                    //保存到zip文件
                    Solvolor.Library.Zip.ZipFile zf = new Solvolor.Library.Zip.ZipFile();
                    // Replaces docProps/custom.xml in the package with the edited copy.
                    zf.UpdateZipFile(fileFullPath, customXmlFilePath, "docProps/custom.xml");
                    ret = true;
                }

            }

            Directory.Delete(idFolder, true);
            return ret;
        }

        #endregion
    }
}

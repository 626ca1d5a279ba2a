/*
 * Keeps the report templates in an XML file in the application's startup folder, writing them out
 * and reading them back in the same layout. Saving walks the TemplateController singleton's
 * template list and writes each template's name, items, cameras (MAC and IP) and memo under one
 * root element. Loading reads that layout back, clearing the same singleton's list and adding each
 * template it parses. Because both directions share that singleton, a load replaces whatever list
 * the next save will write.
 */
using IP_Installer.Common;
using IP_Installer.Device;
using IDeviceFunction = IP_Installer.Device.IDeviceFunction;
using IP_Installer.Device.Setting;
using System;
using System.Diagnostics;
using System.IO;
using System.Windows.Forms;
using System.Xml;

namespace IP_Installer.UI.Main_Button_Function.Report
{
    class TemplateConfig
    {
        /// <summary>
        /// Path.Combine gets a single string that is already joined, so the file always sits next
        /// to the executable.
        /// </summary>
        private string _configFilePath = System.IO.Path.Combine(Application.StartupPath + "\\TemplateConfig.xml");
        private string _password = "4321";
        /// <summary>
        /// Shared singleton, used as the source when saving and the target when loading.
        /// </summary>
        TemplateController templateController = TemplateController.Instance;
        public TemplateConfig() { }

        public IDeviceFunction.FunctionErrorCode SaveConfiguration()
        {
            // Starts as null so the finally block can tell whether a writer was ever opened.
            XmlTextWriter textWriter = null;
            try
            {
                // A null encoding makes the writer use UTF-8 and leave the encoding out of the XML
                // declaration.
                textWriter = new XmlTextWriter(_configFilePath, null);
            }
            catch (ArgumentNullException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            catch (ArgumentException)
            {
                return IDeviceFunction.FunctionErrorCode.InvalidArgument;
            }
            // writes the xml in a nice format
            textWriter.Formatting = Formatting.Indented;
            try
            {
                textWriter.WriteStartDocument();
                textWriter.WriteStartElement("All");
                // Writes one Template element per template inside the root element opened above.
                WriteData(textWriter, _password);

                textWriter.WriteEndElement();
                textWriter.WriteEndDocument();
                // The writer is closed in the finally block whether writing succeeded or threw.
                textWriter.Flush();
            }
            catch (Exception ex)
            {
                // An exception while writing is only traced, and the method still falls through to
                // return Success.
                Trace.WriteLine(ex);
            }
            finally
            {
                if (textWriter != null)
                {
                    textWriter.Close();
                }
            }

            return IDeviceFunction.FunctionErrorCode.Success;

        }
        /// <summary>
        /// Each template becomes a Template element with a Name attribute, then an Items element
        /// holding one item element per string, then a Cameras element holding one Camera element
        /// per device, then a Memo element. LoadConfiguration reads the same element names, so a
        /// change here must be made there too.
        /// </summary>
        private void WriteData(XmlTextWriter writer, string password)
        {
            Encription encription = new Encription(password);

            foreach (ReportTemplateModel template in templateController.TemplateList)
            {
                writer.WriteStartElement("Template");
                writer.WriteAttributeString("Name", template.TemplateName);
                writer.WriteStartElement("Items");
                foreach (string item in template.ItemList)
                {
                    writer.WriteElementString("item", item);
                }
                writer.WriteEndElement();

                writer.WriteStartElement("Cameras");
                foreach (TemplateDevice device in template.DeviceList)
                {
                    writer.WriteStartElement("Camera");
                    // The MAC is stored as an attribute and the IP as a child element; the loader
                    // reads them back the same way.
                    writer.WriteAttributeString("MAC", device.Mac);
                    writer.WriteElementString("IP", device.IP);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();

                writer.WriteElementString("Memo", template.Memo);
                // Closes the Template element; Items and Cameras were already closed after their
                // loops.
                writer.WriteEndElement();
            }

        }
        public IDeviceFunction.FunctionErrorCode LoadConfiguration()
        {

            Encription encription = new Encription("");
            XmlDocument document = new XmlDocument();
            FileInfo configFile = new FileInfo(_configFilePath);

            // A missing file is not an error: the method returns Success and leaves the current
            // template list untouched.
            if (configFile.Exists)
            {

                // Any parse or IO exception from Load propagates before the list below is cleared,
                // so a bad file leaves the existing templates in place.
                document.Load(_configFilePath);
                XmlNode node = document.DocumentElement;
                encription = new Encription(_password);
                templateController.ClearTemplateList();
                if (node != null)
                {
                    foreach (XmlNode childNode in node.ChildNodes)
                    {
                        // Root children with any other name are skipped.
                        if (childNode.Name.Equals("Template"))
                        {
                            ReportTemplateModel model = new ReportTemplateModel();
                            if (childNode.Attributes != null)
                                model.TemplateName = childNode.Attributes["Name"].Value;
                            foreach (XmlNode node1 in childNode.ChildNodes)
                            {
                                // Children are matched by name, so their order does not matter,
                                // and unknown names are ignored.
                                switch (node1.Name)
                                {
                                    case "Items":
                                        {
                                            foreach (XmlNode item in node1.ChildNodes)
                                            {
                                                // Every child of Items is taken as an item by its
                                                // text, whatever its element name.
                                                model.ItemList.Add(item.InnerText);
                                            }
                                        }
                                        break;
                                    case "Cameras":
                                        {
                                            foreach (XmlNode item in node1.ChildNodes)
                                            {
                                                TemplateDevice camera = new TemplateDevice();
                                                if (item.Attributes != null)
                                                    camera.Mac = item.Attributes["MAC"].Value;
                                                foreach (XmlNode item1 in item.ChildNodes)
                                                {
                                                    if (item1.Name == "IP")
                                                        camera.IP = item.InnerText;
                                                }
                                                model.DeviceList.Add(camera);
                                            }
                                        }
                                        break;
                                    case "Memo":
                                        model.Memo = node1.InnerText;
                                        break;
                                }

                            }
                            // Each template is added only after all of its children have been
                            // read, in the order the file lists them.
                            templateController.AddTemplateList(model, true);
                        }

                    }

                }
                return IDeviceFunction.FunctionErrorCode.Success;

            }
            else
            {
                return IDeviceFunction.FunctionErrorCode.Success;
            }

        }
    }
}

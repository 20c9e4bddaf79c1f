/*
 * Exports a list of notes to a file the user picks, choosing the format from the file extension:
 * HTML, plain text or XML. Each format writes the notes in list order with the creation time, the
 * tag names in square brackets when tags exist, the title and the text. The HTML and text branches
 * show a completion message and open the file when Configuration.openFileAfterExport is set; a
 * name with any other extension gets an unknown-format message and nothing is written.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Xml;
using obbeRa;
using System.Windows.Forms;
using System.Diagnostics;
using velveTo.Public;

namespace velveTo.Helper
{
    class Serializer
    {
        public static void ExportNotes(List<PrivateNote> notes)
        {
            SaveFileDialog sfdlg = new SaveFileDialog();
            // FilterIndex 1 preselects the HTML entry; the filter only guides the dialog, and the
            // branch below is chosen from the extension of the name actually entered.
            sfdlg.Filter = "Html文件 (*.htm)|*.htm|文本文件 (*.txt)|*.txt|XML文件 (*.xml)|*.xml";
            sfdlg.FilterIndex = 1;
            sfdlg.RestoreDirectory = true;
            sfdlg.OverwritePrompt = true;
            if (sfdlg.ShowDialog() == DialogResult.OK)
            {
                // ToLower makes the match case-insensitive, so a name ending in .HTM also lands
                // here, while a name ending in .html matches none of the three branches.
                if (sfdlg.FileName.ToLower().EndsWith(".htm"))
                {
                    // A StreamWriter opened with only a path writes UTF-8, which agrees with the
                    // charset declared in the meta tag below.
                    StreamWriter sw = new StreamWriter(sfdlg.FileName);
                    sw.WriteLine("<html>");
                    sw.WriteLine("<head>");
                    sw.WriteLine("<meta http-equiv=\"Content-Type\" content=\"text/html; charset=UTF-8\" />");
                    sw.WriteLine("<title>DorbeVo 记事 - " + System.DateTime.Now.ToString() + "</title>");
                    sw.WriteLine("</head>");
                    sw.Write("<body>");

                    foreach (PrivateNote note in notes)
                    {
                        sw.WriteLine("<div>");

                        string line = "<span style='font-weight: bold; color: red;'>时间：" + note.create_time.ToString() + "</span>";
                        sw.WriteLine(line + "<br/>");

                        if (note.tags != null)
                        {
                            line = "<span style='font-weight: bold;'>分类：</span>";
                            foreach (PrivateNoteTag tag in note.tags)
                            {
                                // Each tag becomes its name in brackets plus a space, e.g. tags a
                                // and b give "[a] [b] " with a trailing space.
                                line += "[" + tag.name + "] ";
                            }
                            sw.WriteLine(line + "<br/>");
                        }

                        // A null title leaves nothing after the label.
                        line = "<span style='font-weight: bold;'>标题：</span>" + (note.title != null ? note.title : "");
                        sw.WriteLine(line + "<br/>");

                        line = "<span style='font-weight: bold;'>内容：</span>" + note.text;
                        // Only \n is turned into <br/>, so in text with \r\n line ends each \r
                        // stays just before its break.
                        line = line.Replace("\n", "<br/>");
                        sw.WriteLine(line);
                        
                        sw.WriteLine("</div><br/>");
                    }

                    sw.Write("</body>");
                    sw.Write("</html>");
                    sw.Close();
                    MessageBox.Show("导出成功完成", "提示");
                    if (Configuration.openFileAfterExport)
                        Process.Start(sfdlg.FileName);
                }
                else if (sfdlg.FileName.ToLower().EndsWith(".txt"))
                {
                    StreamWriter sw = new StreamWriter(sfdlg.FileName);
                    foreach (PrivateNote note in notes)
                    {
                        // A dashed line opens every note so records can be told apart in the text
                        // file.
                        sw.WriteLine("------------------------");
                        string line = "时间：" + note.create_time.ToString();
                        sw.WriteLine(line);

                        if (note.tags != null)
                        {
                            line = "分类：";
                            foreach (PrivateNoteTag tag in note.tags)
                            {
                                line += "[" + tag.name + "] ";
                            }
                            sw.WriteLine(line);
                        }

                        line = "标题：" + note.title;
                        sw.WriteLine(line);

                        line = "内容：" + note.text;
                        sw.WriteLine(line);
                    }
                    sw.Close();
                    MessageBox.Show("导出成功完成", "提示");
                    if (Configuration.openFileAfterExport)
                        Process.Start(sfdlg.FileName);
                }
                else if (sfdlg.FileName.ToLower().EndsWith(".xml"))
                {
                    XmlDocument xmldoc = new XmlDocument();
                    // Starts from a document holding only the root element, to which one note
                    // element per note is appended.
                    xmldoc.LoadXml("<?xml version=\"1.0\" encoding=\"utf-8\"?><DorbeVo_Notes/>");
                    XmlElement nodeRoot = xmldoc.DocumentElement;
                    foreach (PrivateNote note in notes)
                    {
                        XmlNode nodeNote = xmldoc.CreateElement("note");
                        nodeRoot.AppendChild(nodeNote);

                        //time
                        XmlNode nodeTime = xmldoc.CreateElement("time");
                        nodeTime.InnerText = note.create_time.ToString();
                        nodeNote.AppendChild(nodeTime);


                        if (note.tags != null)
                        {
                            //tags
                            XmlNode nodeTags = xmldoc.CreateElement("tags");
                            string tags = "";
                            foreach (PrivateNoteTag tag in note.tags)
                            {
                                // Tags use the same bracketed, space-separated format as the other
                                // two branches.
                                tags += "[" + tag.name + "] ";
                            }
                            nodeTags.InnerText = tags;
                            nodeNote.AppendChild(nodeTags);
                        }

                        //title
                        XmlNode nodeTitle = xmldoc.CreateElement("title");
                        nodeTitle.InnerText = note.title;
                        nodeNote.AppendChild(nodeTitle);

                        //text
                        XmlNode nodeText = xmldoc.CreateElement("text");
                        // Setting InnerText stores the value as a text node, so characters such as
                        // < are escaped when written.
                        nodeText.InnerText = note.text;
                        nodeNote.AppendChild(nodeText);
                    }



                    // Output is indented with tabs; unlike the other two branches, no message is
                    // shown and the file is not opened after writing.
                    XmlWriterSettings settings = new XmlWriterSettings();
                    settings.Indent = true;
                    settings.IndentChars = "\t";
                    XmlWriter xw = XmlWriter.Create(sfdlg.FileName, settings);
                    xmldoc.WriteTo(xw);
                    xw.Flush();
                    xw.Close();
                }
                else
                {
                    MessageBox.Show("未知的文件格式：" + sfdlg.FileName,"提示");
                }
            }
        }

        
    }
}

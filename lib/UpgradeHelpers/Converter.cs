/*
 * Writes DVR-Central layouts and video walls as text for the server's database upgrade.
 *
 * The form is plain XML without a declaration; numbers are invariant (XmlConvert), a rectangle is
 * the four attributes X, Y, Width, Height. Every pane and screen is written in list order, and a
 * pane's settings appear only when they were set on it:
 *
 *   <VisualLayout RowCount="2" ColumnCount="2">
 *     <LayoutViewPort X="0" Y="0" Width="0.5" Height="0.5" ObjectId="7" IsLocked="true">
 *       <MaintainAspectRatio Mode="1" />
 *       <DigitalPtzPosition Pan="0.5" Tilt="0.5" Zoom="0" Mode="0" />
 *       <MapPosition X="10" Y="20" Width="300" Height="200" />
 *       <UserButtons><UserButton Id="3" /></UserButtons>
 *       <PtzPreset Preset="Gate" />
 *     </LayoutViewPort>
 *     <LayoutViewPort X="0.5" Y="0" Width="0.5" Height="0.5" ObjectId="0" IsLocked="false" />
 *   </VisualLayout>
 *
 *   <VideoWall RowCount="1" ColumnCount="2">
 *     <VideoWallScreen Id="1" Title="Left" X="0" Y="0" Width="1920" Height="1080" />
 *   </VideoWall>
 *
 * (The output has no line breaks or indentation; they are added here for reading.)
 */
using System.IO;
using System.Windows;
using System.Xml;

namespace UpgradeHelpers.V68
{
    public static class Converter
    {
        public static string Convert(VisualLayout layout)
        {
            return Write(writer =>
            {
                writer.WriteStartElement("VisualLayout");
                writer.WriteAttributeString("RowCount", XmlConvert.ToString(layout.RowCount));
                writer.WriteAttributeString("ColumnCount", XmlConvert.ToString(layout.ColumnCount));
                foreach (var viewPort in layout.LayoutViewPorts)
                {
                    writer.WriteStartElement("LayoutViewPort");
                    WriteRect(writer, viewPort.Rect);
                    writer.WriteAttributeString("ObjectId", XmlConvert.ToString(viewPort.ObjectId));
                    writer.WriteAttributeString("IsLocked", XmlConvert.ToString(viewPort.IsLocked));
                    if (viewPort.MaintainAspectRatio != null)
                    {
                        writer.WriteStartElement("MaintainAspectRatio");
                        writer.WriteAttributeString("Mode", XmlConvert.ToString(viewPort.MaintainAspectRatio.Mode));
                        writer.WriteEndElement();
                    }
                    if (viewPort.DigitalPtzPosition != null)
                    {
                        writer.WriteStartElement("DigitalPtzPosition");
                        writer.WriteAttributeString("Pan", XmlConvert.ToString(viewPort.DigitalPtzPosition.Pan));
                        writer.WriteAttributeString("Tilt", XmlConvert.ToString(viewPort.DigitalPtzPosition.Tilt));
                        writer.WriteAttributeString("Zoom", XmlConvert.ToString(viewPort.DigitalPtzPosition.Zoom));
                        writer.WriteAttributeString("Mode", XmlConvert.ToString(viewPort.DigitalPtzPosition.Mode));
                        writer.WriteEndElement();
                    }
                    if (viewPort.MapPosition != null)
                    {
                        writer.WriteStartElement("MapPosition");
                        writer.WriteAttributeString("X", XmlConvert.ToString(viewPort.MapPosition.X));
                        writer.WriteAttributeString("Y", XmlConvert.ToString(viewPort.MapPosition.Y));
                        writer.WriteAttributeString("Width", XmlConvert.ToString(viewPort.MapPosition.Width));
                        writer.WriteAttributeString("Height", XmlConvert.ToString(viewPort.MapPosition.Height));
                        writer.WriteEndElement();
                    }
                    if (viewPort.UserButtons != null)
                    {
                        writer.WriteStartElement("UserButtons");
                        foreach (var userButton in viewPort.UserButtons)
                        {
                            writer.WriteStartElement("UserButton");
                            writer.WriteAttributeString("Id", XmlConvert.ToString(userButton.Id));
                            writer.WriteEndElement();
                        }
                        writer.WriteEndElement();
                    }
                    if (viewPort.PtzPreset != null)
                    {
                        writer.WriteStartElement("PtzPreset");
                        writer.WriteAttributeString("Preset", viewPort.PtzPreset.Preset ?? string.Empty);
                        writer.WriteEndElement();
                    }
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        public static string Convert(VideoWall videoWall)
        {
            return Write(writer =>
            {
                writer.WriteStartElement("VideoWall");
                writer.WriteAttributeString("RowCount", XmlConvert.ToString(videoWall.RowCount));
                writer.WriteAttributeString("ColumnCount", XmlConvert.ToString(videoWall.ColumnCount));
                foreach (var screen in videoWall.Screens)
                {
                    writer.WriteStartElement("VideoWallScreen");
                    writer.WriteAttributeString("Id", XmlConvert.ToString(screen.Id));
                    writer.WriteAttributeString("Title", screen.Title ?? string.Empty);
                    WriteRect(writer, screen.Rect);
                    writer.WriteEndElement();
                }
                writer.WriteEndElement();
            });
        }

        static void WriteRect(XmlWriter writer, Rect rect)
        {
            writer.WriteAttributeString("X", XmlConvert.ToString(rect.X));
            writer.WriteAttributeString("Y", XmlConvert.ToString(rect.Y));
            writer.WriteAttributeString("Width", XmlConvert.ToString(rect.Width));
            writer.WriteAttributeString("Height", XmlConvert.ToString(rect.Height));
        }

        static string Write(System.Action<XmlWriter> write)
        {
            var text = new StringWriter(System.Globalization.CultureInfo.InvariantCulture);
            using (var writer = XmlWriter.Create(text, new XmlWriterSettings { OmitXmlDeclaration = true }))
            {
                write(writer);
            }
            return text.ToString();
        }
    }
}

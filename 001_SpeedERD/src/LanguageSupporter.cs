/*
 * Copies localized strings from the attributes of an XmlNode onto WinForms, DevExpress and WPF
 * controls. Each overload looks up one attribute, named by the value argument or by the control's
 * Name. It assigns that attribute's text to the control's Text, ToolTip or Content. Any exception
 * is swallowed, such as a missing attribute or a null node, so the control keeps whatever text it
 * already had.
 */
using System;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraTab;
using System.Windows.Forms;

namespace SpeedERD
{
    public static class LanguageSupporter
    {
        // The font family that the forms set on their captions and editors.
        public static string fonts = System.Drawing.SystemFonts.DefaultFont.FontFamily.Name;

            public static void changeText(System.Windows.Forms.Label obj, XmlNode node, String value)
            {
                try
                {
                    // For a missing attribute the name indexer returns null and .Value throws. The
                    // empty catch absorbs that, so a node without, say, a "lblTitle" attribute
                    // leaves the label unchanged.
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }



            public static void changeText(System.Windows.Forms.TextBox obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }



            public static void changeText(DevExpress.XtraEditors.TextEdit obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }



            public static void changeText(DevExpress.XtraEditors.LabelControl obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Writes to ToolTip rather than Text, so a caller can set a control's caption and its
            /// hint from two different attribute names on the same node.
            /// </summary>
            public static void changeTextToolTip(DevExpress.XtraEditors.LabelControl obj, XmlNode node, String value)
            {
                try
                {
                    obj.ToolTip = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            public static void changeText(DevExpress.XtraEditors.SimpleButton obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Uses the same lookup-and-swallow pattern as the label tooltip overload, for buttons.
            /// </summary>
            public static void changeTextToolTip(DevExpress.XtraEditors.SimpleButton obj, XmlNode node, String value)
            {
                try
                {
                    obj.ToolTip = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            
            public static void changeText(DevExpress.XtraEditors.CheckEdit obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }


            /// <summary>
            /// Takes the attribute named like the control.
            /// </summary>
            public static void changeText(System.Windows.Forms.Control obj, XmlNode node)
            {
                try
                {
                    // The attribute name is the control's Name. A control named "btnOK" reads
                    // node.Attributes["btnOK"], so the designer names and the XML attribute names
                    // must match exactly. This two-argument form accepts any Control. Calls with
                    // three arguments resolve to the more specific overloads above.
                    obj.Text = node.Attributes[obj.Name].Value.ToString();
                }
                catch
                {
                }
            }

            public static void changeText(DevExpress.XtraTab.XtraTabPage obj, XmlNode node, String value)
            {
                try
                {
                    obj.Text = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// Sets a WPF label's content; fillLabel and setStaticLabel are other names of it.
            /// </summary>
            public static void updateText(System.Windows.Controls.Label obj, XmlNode node, String value)
            {
                try
                {
                    // A WPF Label has Content rather than Text, so the string is assigned there.
                    obj.Content = node.Attributes[value].Value.ToString();
                }
                catch
                {
                }
            }

            /// <summary>
            /// The alias only forwards its arguments, so it behaves exactly like updateText on a
            /// missing attribute.
            /// </summary>
            public static void fillLabel(System.Windows.Controls.Label obj, XmlNode node, String value) => updateText(obj, node, value);

            public static void setStaticLabel(System.Windows.Controls.Label obj, XmlNode node, String value) => updateText(obj, node, value);
       
    }
}

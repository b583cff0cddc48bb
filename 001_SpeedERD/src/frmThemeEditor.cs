/*
 * Shows a color editor for a YellowLib.Theme beside a SpeedCanvas preview that displays a sample
 * project. On construction the form localizes its labels from an XML settings file, copies each
 * theme color into its picker, then decrypts a JSON sample project and loads it into the canvas
 * with the theme applied. UpdateTheme pushes the shared theme object to the canvas unless
 * suppressThemeUpdate is set, which InitValues holds while it fills the pickers. The edge panels
 * resize the window through a per-edge drag flag and a shared press point, used across MouseDown,
 * MouseMove and MouseUp.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Windows.Forms;
using System.Xml;
using DevExpress.XtraEditors;
using DevExpress.XtraGrid.Views.Base;
using Newtonsoft.Json;
using YellowLib;
using ConnectionState = System.Data.ConnectionState;

namespace SpeedERD {
    public partial class frmThemeEditor : XtraForm
    {
        /// <summary>
        /// While true, UpdateTheme returns without touching the canvas. InitValues sets it for the
        /// length of its batch of picker assignments.
        /// </summary>
        private bool suppressThemeUpdate;
        /// <summary>
        /// Mouse position at MouseDown, in the client coordinates of the panel that was pressed.
        /// Every resize handler measures its delta from this one point, so only one drag is
        /// meaningful at a time.
        /// </summary>
        private System.Drawing.Point dragStartLocation;
        /// <summary>
        /// Each isDragging flag is set by its MouseDown handler and cleared by its MouseUp handler.
        /// The matching MouseMove handler resizes only while its own flag is true.
        /// </summary>
        private bool isDraggingWidth;
        private bool isDraggingCorner;
        private bool isDraggingHeight;
        private bool isDraggingTopEdge;
        private bool isDraggingSplitter;
        private bool isHelpVisible;
        private bool isDirty;
        private bool isPreviewEnabled;
        private bool isSidebarExpanded;
        private System.Drawing.Point savedPosition;
        private System.Drawing.Size savedSize;
        private bool isCompactMode;
        private FileInfo themeFile;
        private System.ComponentModel.IContainer components;
        private Panel sidebarPanel;
        private Panel toolbarPanel;
        private Panel leftResizePanel;
        private Panel rightResizePanel;
        private Panel topResizePanel;
        private Panel bottomResizePanel;
        private Panel previewPanel;
        private Panel colorPanel;
        private Panel buttonPanel;
        private Panel titlePanel;
        private SimpleButton applyButton;
        private SimpleButton cancelButton;
        private SimpleButton resetButton;
        private Panel logoPanel;
        private PictureBox logoPictureBox;
        private Panel sampleHostPanel;
        private LabelControl canvasBackgroundLabel;
        private ColorPickEdit canvasBackgroundColorEdit;
        private ColorPickEdit lineStrokeColorEdit;
        private LabelControl lineStrokeLabel;
        private ColorPickEdit chromeStrokeColorEdit;
        private LabelControl chromeStrokeLabel;
        private ColorPickEdit chromeSquareColorEdit;
        private LabelControl chromeSquareLabel;
        private LabelControl memoBackgroundLabel;
        private LabelControl memoForegroundLabel;
        private ColorPickEdit primaryEditBackgroundColorEdit;
        private LabelControl groupboxBackgroundLabel;
        private ColorPickEdit primaryPanelBackgroundColorEdit;
        private LabelControl arrowLineLabel;
        private ColorPickEdit primaryForegroundColorEdit;
        private LabelControl primaryBackgroundLabel;
        private ColorPickEdit primaryBackgroundColorEdit;
        private LabelControl primaryForegroundLabel;
        private ColorPickEdit primaryEditForegroundColorEdit;
        private LabelControl primaryPanelBackgroundLabel;
        private ColorPickEdit primaryAccentForegroundColorEdit;
        private LabelControl primaryEditBackgroundLabel;
        private ColorPickEdit primaryAccentBackgroundColorEdit;
        private LabelControl primaryEditForegroundLabel;
        private ColorPickEdit secondaryForeignForegroundColorEdit;
        private LabelControl primaryAccentBackgroundLabel;
        private ColorPickEdit secondaryForeignBackgroundColorEdit;
        private LabelControl primaryAccentForegroundLabel;
        private ColorPickEdit secondaryAccentForegroundColorEdit;
        private LabelControl primaryBorderLabel;
        private ColorPickEdit secondaryAccentBackgroundColorEdit;
        private LabelControl secondaryBackgroundLabel;
        private ColorPickEdit secondaryEditForegroundColorEdit;
        private LabelControl secondaryForegroundLabel;
        private ColorPickEdit secondaryEditBackgroundColorEdit;
        private LabelControl secondaryPanelBackgroundLabel;
        private ColorPickEdit secondaryPanelBackgroundColorEdit;
        private LabelControl secondaryEditBackgroundLabel;
        private ColorPickEdit secondaryForegroundColorEdit;
        private LabelControl secondaryEditForegroundLabel;
        private ColorPickEdit secondaryBackgroundColorEdit;
        private LabelControl secondaryAccentBackgroundLabel;
        private LabelControl secondaryAccentForegroundLabel;
        private Panel secondarySectionPanel;
        private Panel primarySectionPanel;
        private Panel colorSectionPanel;
        private ColorPickEdit primaryBorderColorEdit;
        private LabelControl secondaryBorderLabel;
        private ColorPickEdit secondaryBorderColorEdit;
        private LabelControl footerLabel;
        private SimpleButton openButton;
        private LabelControl pathLabel;
        private LabelControl titleLabel;
        private SimpleButton importButton;
        private SimpleButton browseButton;
        private SimpleButton closeButton;
        private SimpleButton helpButton;
        private System.Windows.Forms.Integration.ElementHost canvasHost;
        private YellowUI.SpeedCanvas speedCanvas;
        private LabelControl canvasLabel;
        private ColorPickEdit memoBackgroundColorEdit;
        private LabelControl lineLabel;
        private ColorPickEdit groupboxBackgroundColorEdit;
        private LabelControl chromeLabel;
        private ColorPickEdit memoForegroundColorEdit;
        private LabelControl accentLabel;
        private ColorPickEdit arrowLineColorEdit;
        private System.Windows.Forms.Button themeButton;
        private MarqueeProgressBarControl loadingProgressBar;
        /// <summary>
        /// Shared theme object. InitValues reads its colors into the pickers, and both the
        /// constructor and UpdateTheme hand it to the canvas. Field initializers run before the
        /// constructor body, so it exists when InitValues runs.
        /// </summary>
        private YellowLib.Theme theme = new YellowLib.Theme();

        public frmThemeEditor()
        {
            // The controls must exist before LanguageSetup and InitValues write to them, so this
            // call comes first.
            InitializeComponent();
            SuspendLayout();
            LanguageSetup();
            InitValues();
            // Any failure while reading, decrypting, deserializing or loading the sample project
            // is caught and dropped. The form still opens, but the preview has no sample project.
            try
            {
                // The sample file under Ini is decrypted with key and IV bytes taken as UTF-8 from
                // CGlobal. The resulting string is parsed as a JSON Project.
                var projectRead =
                    JsonConvert.DeserializeObject<Project>(CAES.DecryptStringFromBytes(
                        File.ReadAllBytes(Application.StartupPath + @"\Ini\dummyproject.rqp2"),
                        System.Text.Encoding.UTF8.GetBytes(CGlobal.FileEncodingKY),
                        System.Text.Encoding.UTF8.GetBytes(CGlobal.FileEncodingIV)));
                // The project gets a fixed file name before it is handed to the canvas, after the
                // theme has been set on it.
                projectRead.FileName = "dummy1";
                
                speedCanvas.SetTheme(theme);
                speedCanvas.LoadProject2(projectRead, false);
                speedCanvas.HideMiniView();
            }
            catch
            {
            }
        }

        /// <summary>
        /// These fields are declared after the constructor. As field initializers they are still
        /// assigned before its body runs, so LanguageSetup can use them.
        /// </summary>
        private XmlDocument themeXml = new XmlDocument();
        /// <summary>
        /// Localized settings path under the application folder. When the file is absent,
        /// LanguageSetup changes nothing.
        /// </summary>
        private string themeFilePath = Application.StartupPath + @"\Lang\Cur\settings.xml";
        /// <summary>
        /// The message texts start empty and are filled only by LanguageSetup, from attributes of
        /// the form's settings node.
        /// </summary>
        private string saveSuccessMessage = string.Empty;
        private string noFileMessage = string.Empty;
        private string copyMessage = string.Empty;
        private List<screenArea> screenAreas = new List<screenArea>();

        /// <summary>
        /// Selects the /Settings/frmThemeEditor node and passes it, with an attribute name, to
        /// LanguageSupporter.changeText for each label and button. It then reads three message
        /// strings directly from that node's attributes. If the file exists but the node or one of
        /// those three attributes is absent, the final lookups throw inside the constructor,
        /// because no try surrounds this call.
        /// </summary>
        private void LanguageSetup()
        {
            if (File.Exists(themeFilePath))
            {
                themeXml.Load(themeFilePath);
                XmlNode node = themeXml.SelectSingleNode("/Settings/frmThemeEditor");
                LanguageSupporter.changeText(titleLabel, node, "colorPreview");
                LanguageSupporter.changeText(browseButton, node, "btnExit");
                LanguageSupporter.changeText(openButton, node, "btnSave");
                LanguageSupporter.changeText(importButton, node, "btnCopyClipboard");
                LanguageSupporter.changeText(closeButton, node, "btnLoad");
                LanguageSupporter.changeText(pathLabel, node, "btnReset");
                LanguageSupporter.changeText(memoBackgroundLabel, node, "generalTab");
                LanguageSupporter.changeText(canvasBackgroundLabel, node, "primaryPanelTab");
                LanguageSupporter.changeText(lineStrokeLabel, node, "secondaryTab");
                LanguageSupporter.changeText(chromeStrokeLabel, node, "canvasBackground");
                LanguageSupporter.changeText(chromeSquareLabel, node, "lineStroke");
                LanguageSupporter.changeText(memoForegroundLabel, node, "chromeStroke");
                LanguageSupporter.changeText(primaryForegroundLabel, node, "chromeSquare");
                LanguageSupporter.changeText(primaryBackgroundLabel, node, "memoBackground");
                LanguageSupporter.changeText(secondaryBorderLabel, node, "memoForeground");
                LanguageSupporter.changeText(groupboxBackgroundLabel, node, "groupboxBackground");
                LanguageSupporter.changeText(primaryPanelBackgroundLabel, node, "arrowLineColior");
                LanguageSupporter.changeText(primaryEditForegroundLabel, node, "primaryBackground");
                LanguageSupporter.changeText(primaryEditBackgroundLabel, node, "primaryForeground");
                LanguageSupporter.changeText(arrowLineLabel, node, "panelBackground");
                LanguageSupporter.changeText(secondaryAccentForegroundLabel, node, "editBoxBackground");
                LanguageSupporter.changeText(secondaryAccentBackgroundLabel, node, "editBoxForeground");
                LanguageSupporter.changeText(secondaryEditForegroundLabel, node, "primaryPanelBackground");
                LanguageSupporter.changeText(secondaryEditBackgroundLabel, node, "primaryPanelForeground");
                LanguageSupporter.changeText(secondaryPanelBackgroundLabel, node, "borderLine");
                LanguageSupporter.changeText(secondaryForegroundLabel, node, "secondaryBackground");
                LanguageSupporter.changeText(secondaryBackgroundLabel, node, "secondaryForeground");
                LanguageSupporter.changeText(primaryBorderLabel, node, "secondaryPanelBackground");
                LanguageSupporter.changeText(primaryAccentForegroundLabel, node, "editBoxBackground");
                LanguageSupporter.changeText(primaryAccentBackgroundLabel, node, "secondaryEditBoxForeground");
                LanguageSupporter.changeText(footerLabel, node, "secondaryPrimaryBackground");
                saveSuccessMessage = node.Attributes["themeTitle"].Value.ToString();
                noFileMessage = node.Attributes["authorTitle"].Value.ToString();
                copyMessage = node.Attributes["themeInfo"].Value.ToString();
            }
        }

        /// <summary>
        /// Copies every theme color, general, Primary and Secondary, into its picker. Each value
        /// passes through Convert, so the picker colors carry no alpha from the theme.
        /// </summary>
        private void InitValues()
        {
            // Blocks UpdateTheme while the pickers change, so the canvas is not re-themed once per
            // assignment. The flag is cleared after the last picker is set.
            suppressThemeUpdate = true;
            canvasBackgroundColorEdit.Color = Convert(theme.CanvasBackground);
            lineStrokeColorEdit.Color = Convert(theme.LineStroke);
            chromeStrokeColorEdit.Color = Convert(theme.ChromeStroke);
            chromeSquareColorEdit.Color = Convert(theme.ChromeSquare);
            memoBackgroundColorEdit.Color = Convert(theme.MemoBackground);
            memoForegroundColorEdit.Color = Convert(theme.MemoForeground);
            groupboxBackgroundColorEdit.Color = Convert(theme.GroupboxBackground);
            arrowLineColorEdit.Color = Convert(theme.ArrowLineColior);
            primaryBackgroundColorEdit.Color = Convert(theme.Primary.Background);
            primaryForegroundColorEdit.Color = Convert(theme.Primary.Foreground);
            primaryPanelBackgroundColorEdit.Color = Convert(theme.Primary.PanelBackground);
            primaryEditBackgroundColorEdit.Color = Convert(theme.Primary.EditTextBoxBackground);
            primaryEditForegroundColorEdit.Color = Convert(theme.Primary.EditTextBoxForeground);
            primaryAccentBackgroundColorEdit.Color = Convert(theme.Primary.PrimaryBackground);
            primaryAccentForegroundColorEdit.Color = Convert(theme.Primary.PrimaryForeground);
            primaryBorderColorEdit.Color = Convert(theme.Primary.BorderLine);


            secondaryBackgroundColorEdit.Color = Convert(theme.Secondary.Background);
            secondaryForegroundColorEdit.Color = Convert(theme.Secondary.Foreground);
            secondaryPanelBackgroundColorEdit.Color = Convert(theme.Secondary.PanelBackground);
            secondaryEditBackgroundColorEdit.Color = Convert(theme.Secondary.EditTextBoxBackground);
            secondaryEditForegroundColorEdit.Color = Convert(theme.Secondary.EditTextBoxForeground);
            secondaryAccentBackgroundColorEdit.Color = Convert(theme.Secondary.PrimaryBackground);
            secondaryAccentForegroundColorEdit.Color = Convert(theme.Secondary.PrimaryForeground);
            // The Secondary group fills two extra pickers, ForeignBackground and
            // ForeignForeground, which have no counterpart in the Primary assignments above.
            secondaryForeignBackgroundColorEdit.Color = Convert(theme.Secondary.ForeignBackground);
            secondaryForeignForegroundColorEdit.Color = Convert(theme.Secondary.ForeignForeground);
            secondaryBorderColorEdit.Color = Convert(theme.Secondary.BorderLine);
            suppressThemeUpdate = false;
        }

        /// <summary>
        /// Maps a WPF color to a GDI+ color through the three-argument FromArgb, which sets alpha
        /// to 255. For example, a WPF color with A=128, R=10, G=20, B=30 becomes the opaque (255,
        /// 10, 20, 30).
        /// </summary>
        private System.Drawing.Color Convert(System.Windows.Media.Color Color)
        {
            return System.Drawing.Color.FromArgb(Color.R, Color.G, Color.B);
        }
        /// <summary>
        /// Re-applies the whole shared theme object, not a single color, whenever
        /// suppressThemeUpdate is false.
        /// </summary>
        private void UpdateTheme()
        {
            if (suppressThemeUpdate) return;
            speedCanvas.SetTheme(theme);
        }

        /// <summary>
        /// Forwards to ToggleMaximizeOnScreen with a null sender and null event arguments.
        /// </summary>
        private void btnExit_Click(object sender, EventArgs e)
        {
            ToggleMaximizeOnScreen(null, null);
        }

        private void ResizeWidth_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingWidth = true;
            // Records the press point. Later MouseMove positions are compared with this fixed
            // point, not with the previous move.
            dragStartLocation = e.Location;
        }

        private void ResizeWidth_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingWidth)
            {
                // e.X is relative to the pressed panel, so the width changes by the distance from
                // the press point. Pressed at X=3 and now at X=10, the width grows by 7 pixels.
                Width += (e.X - dragStartLocation.X);
                // Update repaints the invalidated areas at once instead of waiting for the message
                // loop, so the window is redrawn during the drag.
                Update();
            }
        }

        private void ResizeWidth_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingWidth = false;
        }

        private void ResizeCorner_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingCorner = true;
            dragStartLocation = e.Location;
        }

        private void ResizeCorner_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingCorner)
            {
                // Width and height change together, by the X and Y distances from the press point.
                Width += (e.X - dragStartLocation.X);
                Height += (e.Y - dragStartLocation.Y);
                Update();
            }
        }

        private void ResizeCorner_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingCorner = false;
        }

        private void ResizeHeight_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingHeight = true;
            dragStartLocation = e.Location;
        }

        private void ResizeHeight_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingHeight)
            {
                // Height grows by the vertical distance from the press point. Pressed at Y=2 and
                // now at Y=12, the height grows by 10.
                Height += (e.Y - dragStartLocation.Y);
                Update();
            }
        }

        private void ResizeHeight_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingHeight = false;
        }

        private void ResizeTop_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingTopEdge = true;
            dragStartLocation = e.Location;
        }

        private void ResizeTop_MouseMove(object sender, MouseEventArgs e)
        {
            if (isDraggingTopEdge)
            {
                // Dragging down shrinks the window by the same amount the top moves down, and
                // dragging up grows it. With the press at Y=2 and the pointer at Y=-8, the height
                // grows by 10 and Location.Y drops by 10, so the bottom edge stays where it was.
                Height -= (e.Y - dragStartLocation.Y);
                Location=new System.Drawing.Point(Location.X,Location.Y-dragStartLocation.Y+e.Y);
                Update();
            }
        }

        private void ResizeTop_MouseUp(object sender, MouseEventArgs e)
        {
            isDraggingTopEdge = false;
        }

        /// <summary>
        /// Starts a splitter drag by setting its flag and the press point, the same way the edge
        /// handlers do.
        /// </summary>
        private void ResizeSplitter_MouseDown(object sender, MouseEventArgs e)
        {
            isDraggingSplitter = true;
            dragStartLocation = e.Location;
        }
    }
}

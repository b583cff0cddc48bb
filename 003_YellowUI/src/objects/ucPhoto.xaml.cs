/*
 * Holds one picture for a canvas object. Double-clicking with the left button opens a file dialog
 * for jpg or gif files and loads the chosen file into image1. The picture leaves as bytes through
 * getBytes and comes back through setPicture or restoreSavedData, both via bobsConvert. Loading a
 * picture from bytes, or from the preview double-click, calls the canvas's refreshValue, so
 * SetCanvas must come first. cleanAll drops the canvas, image and theme references.
 */
using GemBox.Spreadsheet;
using Microsoft.Win32;
using Newtonsoft.Json;
using System;
using System.IO;
using System.Windows;
using System.Windows.Controls;
using System.Windows.Input;
using System.Windows.Media.Imaging;
using YellowLib;

namespace YellowUI.objects
{
    /// <summary>
    /// Interaction logic for ucPhoto.xaml
    /// </summary>
    [Serializable()]
    public partial class ucPhoto : UserControl
    {
        YellowLib.Theme _nowTheme = null;
        SpeedCanvas _cv;
        public ucPhoto()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Same dialog as the preview handler below, but this one does not call refreshValue on the
        /// canvas.
        /// </summary>
        private void image1_MouseDown(object sender, MouseButtonEventArgs e)
        {
            YellowLib.SpeedCsl.WriteLine("아 짜증나");
            switch (e.ChangedButton)
            {
                case MouseButton.Left:
                    if (e.ClickCount == 2)
                    {
                        System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                        // Two filter entries, so the user sees either jpg or gif files at a time,
                        // not both.
                        dialog.Filter = "Picture 이미지 (*.jpg)|*.jpg|Picture 이미지 (*.gif)|*.gif";

                        System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                        // The dialog result is ignored; an empty FileName, as after a cancel, is
                        // what skips loading.
                        if (!(dialog.FileName == ""))
                        {
                            // The absolute path becomes a file Uri, and the BitmapImage loads from
                            // it.
                            image1.Source = new BitmapImage(new Uri(dialog.FileName));
                        }
                    }
                    break;
            }
        }
        
        private void image1_PreviewMouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            if (e.ClickCount == 2)
            {
                YellowLib.SpeedCsl.WriteLine("포토");
                System.Windows.Forms.OpenFileDialog dialog = new System.Windows.Forms.OpenFileDialog();
                dialog.Filter = "Picture 이미지 (*.jpg)|*.jpg|Picture 이미지 (*.gif)|*.gif";

                System.Windows.Forms.DialogResult result = dialog.ShowDialog();
                if (!(dialog.FileName == ""))
                {
                    image1.Source = new BitmapImage(new Uri(dialog.FileName));
                    // Notifies the canvas that the object's value changed.
                    _cv.refreshValue();
                }
            }
        }

        internal byte[] getBytes()
        {
            return YellowLib.bobsConvert.ConvertBitmapSourceToByteArray(image1.Source);
        }

        /// <summary>
        /// Reads raw bytes from the image's StreamSource and returns null when there is no stream
        /// or it is empty. For example, an image built from a Uri, as in the dialog handlers, has a
        /// null StreamSource, so the result is null.
        /// </summary>
        public byte[] BufferFromImage(BitmapImage imageSource)
        {
            Stream stream = imageSource.StreamSource;
            Byte[] buffer = null;
            if (stream != null && stream.Length > 0)
            {
                // The reader reads Length bytes from the stream's current position and disposes
                // the stream when done.
                using (BinaryReader br = new BinaryReader(stream))
                    buffer = br.ReadBytes((Int32)stream.Length);
            }

            return buffer;
        }

        internal void refreshTheme(YellowLib.Theme nowTheme)
        {
            // Only stores the theme; nothing visible changes.
            _nowTheme = nowTheme;
        }

        internal void setPicture(byte[] bData)
        {
            image1.Source = YellowLib.bobsConvert.ConvertByteArrayToBitmapImage(bData);
            _cv.refreshValue();
        }

        internal void SetCanvas(SpeedCanvas cv)
        {
            _cv = cv; 
        }

        internal void restoreSavedData(SpeedObjSaveData data)
        {
            // Any exception, from decoding the bytes or from the canvas refresh, is discarded.
            try
            {
                setPicture(data.Bytes);                
            }
            catch
            {

            }
        }

        internal void cleanAll()
        {
            _cv = null;
            image1.Source = null;            
            _nowTheme = null;
        }

        // Names the canvas uses for the members above.
        internal void SetTheme(YellowLib.Theme t) => refreshTheme(t);
        /// <summary>
        /// Colors the control's background, not the image, and does not notify the canvas.
        /// </summary>
        internal void SetFills(CanvasColor cc) => Background = new System.Windows.Media.SolidColorBrush(System.Windows.Media.Color.FromArgb(cc.A, cc.R, cc.G, cc.B));
        /// <summary>
        /// These four aliases all return the same bytes as getBytes.
        /// </summary>
        internal byte[] PhotoImageBytes() => getBytes();
        internal byte[] GetImageData() => getBytes();
        internal byte[] getBackgroundImage() => getBytes();
        internal byte[] GetImageBytes() => getBytes();
        internal void Release() => cleanAll();
    }
}

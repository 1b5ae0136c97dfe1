// Stand-in for DevExpress Utils: an image list with keys.
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Runtime.Serialization;
using System.Windows.Forms;

namespace DevExpress.Utils {
    public class Images : List<Image> {
        readonly List<string> keys = new List<string>();

        public List<string> Keys {
            get {
                while (keys.Count < Count) keys.Add(string.Empty);
                return keys;
            }
        }

        public int Add(Image image, string key) { Add(image); SetKeyName(Count - 1, key); return Count - 1; }
        public void SetKeyName(int index, string key) { Keys[index] = key; }
        public Image this[string key] { get { var i = Keys.IndexOf(key); return i >= 0 ? this[i] : null; } }
    }

    public class ImageCollection : Component, ISupportInitialize {

        void ISupportInitialize.BeginInit() { }
        void ISupportInitialize.EndInit() { }
        public ImageCollection() { }
        public ImageCollection(IContainer container) { container?.Add(this); }

        public Images Images { get; } = new Images();
        public Size ImageSize { get; set; } = new Size(16, 16);
        /// <summary>
        /// Only stored here: no image is drawn with this colour made transparent and ToImageList
        /// does not pass it on, whereas DevExpress treats it as the images' transparent colour.
        /// </summary>
        public Color TransparentColor { get; set; }

        /// <summary>Images kept in a resource stream.</summary>
        public ImageCollectionStreamer ImageStream {
            get => new ImageCollectionStreamer(Images);
            set { Images.Clear(); if (value != null) foreach (var pair in value.Items) Images.Add(pair.Value, pair.Key); }
        }

        public void AddImage(Image image) => Images.Add(image);
        public void AddImage(Image image, string key) => Images.Add(image, key);

        /// <summary>The same images as a Windows Forms image list.</summary>
        public ImageList ToImageList() {
            var list = new ImageList { ImageSize = ImageSize, ColorDepth = ColorDepth.Depth32Bit };
            for (int i = 0; i < Images.Count; i++) list.Images.Add(Images.Keys[i], Images[i]);
            return list;
        }
    }

    [Serializable]
    public class ImageCollectionStreamer : ISerializable {
        internal List<KeyValuePair<string, Image>> Items { get; } = new List<KeyValuePair<string, Image>>();

        internal ImageCollectionStreamer(Images images) {
            for (int i = 0; i < images.Count; i++) Items.Add(new KeyValuePair<string, Image>(images.Keys[i], images[i]));
        }

        protected ImageCollectionStreamer(SerializationInfo info, StreamingContext context) {
            int count = info.GetInt32("Count");
            for (int i = 0; i < count; i++) Items.Add(new KeyValuePair<string, Image>(info.GetString("Key" + i), (Image)info.GetValue("Image" + i, typeof(Bitmap))));
        }

        public void GetObjectData(SerializationInfo info, StreamingContext context) {
            info.AddValue("Count", Items.Count);
            for (int i = 0; i < Items.Count; i++) { info.AddValue("Key" + i, Items[i].Key); info.AddValue("Image" + i, Items[i].Value); }
        }
    }
}

// Stand-in for DevExpress (DevExpress.Utils): written from this project's calls; not the vendor's code.
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.Utils
{
    /// <summary>The images of an ImageCollection, by index and by key.</summary>
    public class ImageCollectionImages : IEnumerable
    {
        private readonly List<Image> images = new List<Image>();
        private readonly List<string> keys = new List<string>();

        public int Count { get { return images.Count; } }

        public Image this[int index] { get { return index >= 0 && index < images.Count ? images[index] : null; } }

        public Image this[string key] { get { int i = keys.IndexOf(key); return i >= 0 ? images[i] : null; } }

        public int Add(Image image) { return Add(image, string.Empty); }

        public int Add(Image image, string key)
        {
            images.Add(image);
            keys.Add(key ?? string.Empty);
            return images.Count - 1;
        }

        public void SetKeyName(int index, string key)
        {
            // The designer names images that the (absent) resource stream would have held; keep the name for when one is added.
            while (keys.Count <= index) { keys.Add(string.Empty); images.Add(null); }
            keys[index] = key;
        }

        public void Clear() { images.Clear(); keys.Clear(); }

        public IEnumerator GetEnumerator() { return images.GetEnumerator(); }

        internal void CopyFrom(IEnumerable<Image> source)
        {
            Clear();
            foreach (Image i in source) Add(i);
        }
    }

    /// <summary>The serialized image list that designer code assigns to ImageStream.</summary>
    [Serializable]
    public class ImageCollectionStreamer
    {
        private readonly List<Image> images = new List<Image>();
        public ImageCollectionStreamer() { }
        public ImageCollectionStreamer(IEnumerable<Image> images) { this.images.AddRange(images); }
        public IList<Image> Images { get { return images; } }
    }

    /// <summary>A list of images that menus, bars and grids index into.</summary>
    public class ImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollectionImages images = new ImageCollectionImages();
        private ImageCollectionStreamer imageStream;

        public ImageCollection() { }
        public ImageCollection(bool useDefaultSize) { }
        public ImageCollection(IContainer container) { if (container != null) container.Add(this); }

        public ImageCollectionImages Images { get { return images; } }

        public Size ImageSize { get; set; } = new Size(16, 16);

        public ImageCollectionStreamer ImageStream
        {
            get { return imageStream; }
            set
            {
                imageStream = value;
                if (value != null) images.CopyFrom(value.Images);
            }
        }

        /// <summary>The images as a WinForms ImageList, for controls that take one.</summary>
        public ImageList ToImageList()
        {
            ImageList list = new ImageList();
            list.ImageSize = ImageSize;
            foreach (Image i in images) if (i != null) list.Images.Add(i);
            return list;
        }

        public void BeginInit() { }
        public void EndInit() { }
    }

    /// <summary>An ImageCollection shared by the controls of one parent.</summary>
    public class SharedImageCollection : Component, ISupportInitialize
    {
        private readonly ImageCollection imageSource = new ImageCollection();

        public SharedImageCollection() { }
        public SharedImageCollection(IContainer container) { if (container != null) container.Add(this); }

        public ImageCollection ImageSource { get { return imageSource; } }

        public Control ParentControl { get; set; }

        public ImageCollectionImages Images { get { return imageSource.Images; } }

        public void BeginInit() { }
        public void EndInit() { }
    }
}

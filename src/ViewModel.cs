/*
 * Loads a texture list from matchingTextures.xml in the application's base directory when
 * constructed and exposes it as a bindable collection. When a texture is selected, getInstanceData
 * looks up that texture's element in the same loaded document. It then fills InstanceList with one
 * entry per Instance under each of that texture's Size elements. CopyToClipBoard writes those
 * entries out as text lines. Property setters raise change notifications so bound views refresh.
 */
using System;
using System.Collections.ObjectModel;
using System.ComponentModel;
using System.IO;
using System.Windows;
using System.Windows.Input;
using System.Xml;

namespace TransgenTextureSize
{
    public class ViewModel : INotifyPropertyChanged
    {
        /// <summary>
        /// Kept from the constructor so getInstanceData can query the same document; it stays null
        /// when the file is absent.
        /// </summary>
        XmlDocument xDoc;
        private string _ImagePath;
        private TextureData _SelectedTextureItem;

        public ObservableCollection<TextureData> TextureList { get; set; }
        public ObservableCollection<InstanceData> InstanceList { get; set; }
        public ICommand EventTextureSelected { get; set; }

        public string ImagePath
        {
            get
            {
                return _ImagePath;
            }

            set
            {
                _ImagePath = value;
                this.OnPropertyChanged("ImagePath");
            }
        }

        public TextureData SelectedTextureItem
        {
            get
            {
                return _SelectedTextureItem;
            }

            set
            {
                _SelectedTextureItem = value;
                this.OnPropertyChanged("SelectedTextureItem");
            }
        }

        public ViewModel()
        {
            TextureList = new ObservableCollection<TextureData>();
            InstanceList = new ObservableCollection<InstanceData>();
            string searchFile = AppDomain.CurrentDomain.BaseDirectory + "matchingTextures.xml";
            if (File.Exists(searchFile))
            {
                xDoc = new XmlDocument();
                // With no resolver, loading does not fetch external DTDs or entities.
                xDoc.XmlResolver = null;
                xDoc.Load(searchFile);
                foreach (XmlElement childNode in xDoc.DocumentElement.SelectNodes("Texture"))
                {
                    // int.Parse throws if differentSizes is missing or not an integer, which
                    // aborts construction.
                    TextureList.Add(new TextureData(childNode.GetAttribute("name"), int.Parse(childNode.GetAttribute("differentSizes"))));
                }
            }
        }

        public void getInstanceData()
        {
            if (SelectedTextureItem != null)
            {
                // Cleared before the lookup so the list ends up empty when no Texture element
                // matches the name.
                InstanceList.Clear();
                XmlElement xNode = xDoc.DocumentElement.SelectSingleNode("Texture[@name=\"" + SelectedTextureItem.Name + "\"]") as XmlElement;
                if (xNode != null)
                {
                    foreach (XmlElement sizeNode in xNode.SelectNodes("Size"))
                    {
                        foreach (XmlElement instanceNode in sizeNode.SelectNodes("Instance"))
                        {
                            // Each instance takes its size from its parent Size element's value
                            // attribute, not from its own attributes.
                            InstanceList.Add(new InstanceData(instanceNode.GetAttribute("name"), int.Parse(sizeNode.GetAttribute("value")), instanceNode.GetAttribute("type")));
                        }
                    }
                }
            }
        }

        public void CopyToClipBoard()
        {
            string copyText = "";
            foreach (InstanceData item in InstanceList)
            {
                // Fields are separated by three spaces and each line ends with CRLF, e.g. name,
                // 512 and type give "name   512   type\r\n".
                copyText = copyText + item.Name + "   " + item.Size.ToString() + "   " + item.Type + "\r\n";
            } 
            Clipboard.SetText(copyText);
        }

        public event PropertyChangedEventHandler PropertyChanged;
        protected void OnPropertyChanged(string name)
        {
            // Copying to a local means a handler that unsubscribes between the null check and the
            // call cannot cause a null invocation.
            PropertyChangedEventHandler handler = PropertyChanged;
            if (handler != null)
            {
                handler(this, new PropertyChangedEventArgs(name));
            }
        }
    }
}

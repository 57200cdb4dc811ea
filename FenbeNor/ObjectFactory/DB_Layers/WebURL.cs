/*
 * Describes one web link: a display name, the address, its type, how the page window opens, and
 * whether the user must supply input first.
 */
using System;

namespace FenbeNor.ObjectFactory.DB_Layers
{
    public class WebURL
    {
        private string _name;
        private WebURLType _urlType;
        private string _url;
        private WebPageWindowMode _WindowMode;
        private bool _UserInputRequired;
        public WebPageWindowMode WindowMode
        {
            get { return this._WindowMode; }
            set { this._WindowMode = value; }
        }

        /// <summary>
        /// Only the getter trims, so text set with spaces around it, such as "  home  ", reads back
        /// as "home" while the field keeps the spaces.
        /// </summary>
        public string URL
        {
            get { return this._url.Trim(); }
            set { this._url = value; }
        }

        public WebURLType UrlType
        {
            get { return this._urlType; }
            set { this._urlType = value; }
        }

        public string Name
        {
            get { return this._name; }
            set { this._name = value; }
        }
        public bool UserInputRequired
        {
            get { return this._UserInputRequired; }
            set { this._UserInputRequired = value; }
        }

        public WebURL()
        {

        }

    }
}

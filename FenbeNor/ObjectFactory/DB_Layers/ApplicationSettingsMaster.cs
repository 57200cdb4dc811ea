using FenbeNor.Interfaces;
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Xml.Serialization;
using System.ComponentModel;
namespace FenbeNor.ObjectFactory.DB_Layers
{
    /// <summary>
    /// Root of the persisted client settings. XmlSerializer writes the public read/write
    /// properties, so Font and Color values are marked XmlIgnore and saved through string
    /// properties instead.
    /// </summary>
    [Serializable]
    public class ApplicationSettingsMaster
    {
        #region Private Members
        /// <summary>
        /// Order-entry defaults keyed by string. SerializableDictionary is used because
        /// XmlSerializer cannot write a plain Dictionary. Assigning through the indexer replaces an
        /// existing key, while Add with a duplicate key throws.
        /// </summary>
        private SerializableDictionary<string, OESettingsDetails> _oEDefaultSettings = new SerializableDictionary<string, OESettingsDetails>();
        private OERetainInformations _retainInformation = new OERetainInformations();
        private OELot_Qtys _lotsAndQtys = new OELot_Qtys();
        private bool _showExchangeSymbol;
        /// <summary>
        /// Both trade colours start as SystemColors.Control. Because that is a system colour,
        /// BuyColorValue and SellColorValue save it by its system name rather than as a hex value.
        /// </summary>
        private Color _buyColor = SystemColors.Control;
        private Color _sellColor = SystemColors.Control;
        private bool _enableSettlorID;
        private bool _enableOrderPreview;
        private bool _enableBuySellColor;
        private AppAlertSettings _alertSettings = new AppAlertSettings();
        private AppColorSettings _colorSettings = new AppColorSettings();
        private int _lockTime;
        private AppIndexSettings _indexSettings = new AppIndexSettings();
        /// <summary>
        /// The three fonts default to Calibri 10pt. Each Font holds a GDI handle, so a replaced
        /// instance keeps that handle until it is disposed or collected.
        /// </summary>
        private Font _appFont = new System.Drawing.Font("Calibri", 10.0f);
        private Font _msgCenterFont = new System.Drawing.Font("Calibri", 10.0f);
        private Font _bboDepthFont = new System.Drawing.Font("Calibri", 10.0f);
        private bool _showMargin;
        private bool _showSplitBook;
        private bool _showSplitDepth;
        private bool _enableAutoComplete;
        private bool _enableAutoScript;
        private bool _localInvestorCache;
        private int _TickerRows;
        private bool _SearchByNameOrID;
        private int _TickerType;
        private bool _saveTickerSymbolList;
        private int _depthUpDownFlag;
        private double _alertPrice;
        private int _alertQty;
        //Competitor: Allow user registration
        private bool _allowUserRegistration;
        //Competitor : Disable Investor tab in Master AO screen
        private bool _disableForDealer;
        //Competitor : Disable Dealer tab in Master AO screen
        private bool _disableForInvestor;
        //Competitor : Investor Code and Name Length
        private int _invCodeLength;
        private int _invNameLength;
        //Competitor : Show/Hide Auxiliary Messages
        private bool _showAuxiliaryMessages = true;
        //Competitor : Show/Hide product review at startup (Splash screen)
        private bool _showProductReviewAtStartup = true;
        //Competitor : Turnover Fees
        private double _cseFees = 0.02d;
        //Competitor : Text auto-select when field is selected?
        private bool _defaultTextSelection = true;
        //Flag to toggle Text Auto selection
        private bool _toggleTextSelection;
        //Abort modify functionality (Cancel top record in CCA and show toast message)
        private bool _oEAbortModify;
        //Enable / Disable FIXAR functionality
        private bool _enableFixAR;
        //Save order entry slip in the UI system will be closed and Order placed show in HKEOmediate
        private bool _useAppState;
        //Order Capture screen: Save modified report lines
        private bool _saveOrdersToSend = true;
        //Order Capture screen: Save modified report lines
        private bool _autoSaveOrdersToSend;
        //Non-Dialogs based UI.Main Menu is created from Property because Task pane has so much memory issue
        private bool _useNonDialogUI;
        //Balances not available in any money fields
        private bool _allowZeroQuantityEntry;
        //Ribbon Double clicking issue
        private bool _disAllowRibbonDblClick;
        //The same main menu on OE, Infobar & Views
        private bool _useStandardMenuUI;
        //Bar main menu UI
        private bool _useBarMenuUI;
        //Pending Enhancement- Using application type 
        private string _applicationType;
        //Pending Enhancement- Add settlor pull down for ao master screen
        private string _SMEGroupFilter;
        //Competitor- Show/hide floating controls as parent 
        private bool _showHideFloatingControlsAsParent;
        //Floating Symbol-lookup (Add the 'docking funtionality' to the controls)
        private bool _disAllowDockOptions;
        //Competitor- Ignore Dock Options
        private bool _ignoreDockOptions;
        //Competitor: Short Messages
        private bool _shortMessagingEnabled;
        //Create MarketWatch Panel for THAI Clients During Login
        private bool _createPanelMarketwatch;
        //User Configuration - Updates User Configuration settings and Caches
        private bool _doUpdateInvCache;
        //OE Sync System object Path
        private string _oeSyncLink;
        //Competitor : Adjust Column width based on text length
        private bool _disAllowAdjustColumns;
        //Competitor : Line up BId & Ask in Depth 
        private bool _showBSPressureText = false;
        //ShowComputeOption to show CCA options in contextmenu
        private bool _showComputeOption = false;
        //ESC key closes current Order Entry Panel
        private bool _closePanelOnEscapeKey = true;
        //Competitor-4459: Shortcut - Modify a record in ScreenPad .
        //Path of shortcut file saved by user.
        private string _shortcutsUserFile = "Shortcuts.xml";
        //Competitor: 31258 - Global Options - Save and Load Shortcuts
        private List<string> _shortcutFiles = new List<string>();
        #endregion
        #region Public Properties
       

        #region Properties - GoTrader OE Preference


        /// <summary>
        /// ShortcutUserFile saved.
        /// </summary>
        public string ShortcutsUserFile
        {
            // Defaults to the relative name Shortcuts.xml, so it resolves against the process
            // working directory unless a full path is stored.
            get { return _shortcutsUserFile; }
            set { _shortcutsUserFile = value; }
        }
        /// <summary>
        /// ShortCutLIST SAVED LOADED WHEN THE APPLICATIOn STARTUPS
        /// </summary>
        public List<string> ShortcutFiles
        {
            // The setter accepts null, which replaces the empty list created at construction.
            // Callers reading ShortcutFiles should be ready for that.
            get { return _shortcutFiles; }
            set { _shortcutFiles = value; }
        }
        /// <summary>
        /// ShowComputeOption to show CCA options in contextmenu
        /// </summary>
        public bool ShowComputeOption
        {
            get
            {
                return _showComputeOption;
            }
            set
            {
                _showComputeOption = value;
            }


        }
        /// <summary>
        /// Competitor : Line up BId & Ask in Depth 
        /// </summary>
        public bool ShowBSPressureText
        {
            get
            {
                return _showBSPressureText;
            }
            set
            {
                _showBSPressureText = value;
            }
        }
        /// <summary>
        /// Competitor : Adjust Column width based on text length
        /// </summary>
        public bool DisAllowAdjustColumns
        {
            get { return _disAllowAdjustColumns; }
            set { _disAllowAdjustColumns = value; }
        }
        /// <summary>
        /// ESC key closes current Order Entry Panel
        /// </summary>
        public bool ClosePanelOnEscapeKey
        {
            get
            {
                return _closePanelOnEscapeKey;
            }

            set
            {
                _closePanelOnEscapeKey = value;
            }
        }

        public string OeSyncLink
        {
            get { return _oeSyncLink; }
            set { _oeSyncLink = value; }
        }

        public bool DoUpdateInvCache
        {
            get { return _doUpdateInvCache; }
            set { _doUpdateInvCache = value; }
        }

        public bool CreatePanelMarketwatch
        {
            get { return _createPanelMarketwatch; }
            set { _createPanelMarketwatch = value; }
        }

        public bool ShortMessagingEnabled
        {
            get { return _shortMessagingEnabled; }
            set { _shortMessagingEnabled = value; }
        }

        //Competitor- Show/hide floating controls as parent 
        public bool ShowHideFloatingControlsAsParent
        {
            get { return _showHideFloatingControlsAsParent; }
            set { _showHideFloatingControlsAsParent = value; }
        }

        //Competitor- Ignore Dock Options
        public bool IgnoreDockOptions
        {
            get { return _ignoreDockOptions; }
            set { _ignoreDockOptions = value; }
        }

        /// <summary>
        /// Floating Symbol-lookup (Add the 'docking funtionality' to the controls)
        /// </summary>
        public bool DisAllowDockOptions
        {
            get { return _disAllowDockOptions; }
            set { _disAllowDockOptions = value; }
        }

        /// <summary>
        /// Add settlor pull down for ao master screen
        /// </summary>
        public string SMEGroupFilter
        {
            get { return _SMEGroupFilter; }
            set { _SMEGroupFilter = value; }
        }
        /// <summary>
        /// Pending Enhancement- Using application type 
        /// </summary>
        public string ApplicationType
        {
            // A null, empty or whitespace-only value reads back as "GU". The setter stores what it
            // is given, so assigning "  " still returns "GU", and "GU" is also what gets written
            // when nothing was set.
            get
            {
                if (!string.IsNullOrWhiteSpace(_applicationType))
                    return _applicationType;
                else
                    return "GU";
            }
            set { _applicationType = value; }
        }
        /// <summary>
        /// The same main menu on OE, Infobar & Views
        /// </summary>
        public bool UseStandardMenuUI
        {
            get { return _useStandardMenuUI; }
            set { _useStandardMenuUI = value; }
        }
        /// <summary>
        /// The same main menu on OE, Infobar & Views
        /// </summary>
        public bool UseBarMenuUI
        {
            get { return _useBarMenuUI; }
            set { _useBarMenuUI = value; }
        }

        /// <summary>
        /// Ribbon Double clicking issue
        /// </summary>
        public bool DisAllowRibbonDblClick
        {
            get { return _disAllowRibbonDblClick; }
            set { _disAllowRibbonDblClick = value; }
        }
        /// <summary>
        /// Balances not available in any money fields, Not allowing to update zero value
        /// </summary>
        public bool AllowZeroQuantityEntry
        {
            get { return _allowZeroQuantityEntry; }
            set { _allowZeroQuantityEntry = value; }
        }
        /// <summary>
        /// Defaults to true, so buying power is requested at launch unless the setting is saved as
        /// false.
        /// </summary>
        private bool _autoReqOeBuyPwr = true;
        /// <summary>
        /// Order Entry Settings: Request Buying Power at Launch
        /// </summary>
        public bool AutoReqOeBuyPwr
        {
            get { return _autoReqOeBuyPwr; }
            set { _autoReqOeBuyPwr = value; }
        }

        /// <summary>
        /// Competitor- Non-Dialogs based UI
        /// Main Menu is created from Property because Task pane has so much memory issue
        /// </summary>
        public bool UseNonDialogUI
        {
            get { return _useNonDialogUI; }
            set { _useNonDialogUI = value; }
        }

        /// <summary>
        /// Order Capture screen: Save modified report lines
        /// </summary>
        public bool SaveOrdersToSend
        {
            get { return _saveOrdersToSend; }
            set { _saveOrdersToSend = value; }
        }

        /// <summary>
        /// Order Capture screen: Save modified report lines
        /// </summary>
        public bool AutoSaveOrdersToSend
        {
            get { return _autoSaveOrdersToSend; }
            set { _autoSaveOrdersToSend = value; }
        }
        /// <summary>
        /// Save order entry slip in the UI system will be closed and Order placed show in HKEOmediate
        /// </summary>
        public bool UseAppState
        {
            get { return _useAppState; }
            set { _useAppState = value; }
        }
      
        //Abort modify functionality (Cancel top record in CCA and show toast message)
        public bool OEAbortModify
        {
            get { return _oEAbortModify; }
            set { _oEAbortModify = value; }
        }
        /// <summary>
        /// Enable / Disable FIXAR functionality
        /// </summary>
        public bool EnableFixAR
        {
            get { return _enableFixAR; }
            set { _enableFixAR = value; }
        }
        /// <summary>
        /// Flag to toggle Text Auto selection
        /// </summary>
        public bool ToggleTextSelection
        {
            get { return _toggleTextSelection; }
            set { _toggleTextSelection = value; }
        }

        public bool DefaultTextSelection
        {
            get { return _defaultTextSelection; }
            set { _defaultTextSelection = value; }
        }

        //Competitor : Turnover Fees
        public double CseFees
        {
            get { return _cseFees; }
            set { _cseFees = value; }
        }
        //Competitor : Show/Hide Auxiliary Messages
        public bool ShowAuxiliaryMessages
        {
            get { return _showAuxiliaryMessages; }
            set { _showAuxiliaryMessages = value; }
        }
        //Competitor : Show/Hide product review at startup (Splash screen)
        public bool ShowProductReviewAtStartup
        {
            get { return _showProductReviewAtStartup; }
            set { _showProductReviewAtStartup = value; }
        }

        //Competitor : Investor Code and Name Length
        public int InvNameLength
        {
            get { return _invNameLength; }
            set { _invNameLength = value; }
        }
        //Competitor : Investor Code and Name Length
        public int InvCodeLength
        {
            get { return _invCodeLength; }
            set { _invCodeLength = value; }
        }
        //Competitor : Disable Dealer tab in Master AO screen
        public bool DisableForDealer
        {
            get { return _disableForDealer; }
            set { _disableForDealer = value; }
        }
        //Competitor : Disable Investor tab in Master AO screen
        public bool DisableForInvestor
        {
            get { return _disableForInvestor; }
            set { _disableForInvestor = value; }
        }
        /// /Competitor: Allow user registration
        public bool AllowUserRegistration
        {
            get { return _allowUserRegistration; }
            set { _allowUserRegistration = value; }
        }

        public bool AllowDockAsTabbedDocument
        {
            get
            {
                return _allowDockAsTabbedDocument;
            }
            set
            {
                _allowDockAsTabbedDocument = value;
            }
        }

        /// <summary>
        /// Defaults to true when the element is missing from the saved settings.
        /// </summary>
        private bool _allowDockAsTabbedDocument = true;

        //Competitor : Warning Pop-up at Alert Qty and Price
        public int AlertQty
        {
            get
            {
                return _alertQty;
            }
            set
            {
                _alertQty = value;
            }
        }

        public double AlertPrice
        {
            get
            {
                return _alertPrice;
            }
            set
            {
                _alertPrice = value;
            }
        }

        public int DepthUpDownFlag
        {
            get { return _depthUpDownFlag; }
            set { _depthUpDownFlag = value; }
        }
        public bool SaveTickerSymbolList
        {
            get { return _saveTickerSymbolList; }
            set { _saveTickerSymbolList = value; }
        }
        public int TickerType
        {
            get { return _TickerType; }
            set { _TickerType = value; }
        }
        public bool SearchByNameOrID
        {
            get { return _SearchByNameOrID; }
            set { _SearchByNameOrID = value; }
        }

        public int TickerRows
        {
            get { return _TickerRows; }
            set { _TickerRows = value; }
        }

        public bool LocalInvestorCache
        {
            get { return _localInvestorCache; }
            set { _localInvestorCache = value; }
        }

        /// <summary>
        /// Derived and read-only, so it is never persisted. It follows ApplicationFont and adds
        /// Bold while keeping the other style bits. For example, Calibri 10pt Italic gives Calibri
        /// 10pt Bold Italic.
        /// </summary>
        [XmlIgnore]
        public Font GridHeaderFont
        {
            get
            {
                // A new Font is built on every read, and the caller owns its disposal. The getter
                // reads _appFont directly, so a null ApplicationFont throws here.
                return new Font(_appFont.FontFamily, _appFont.Size, _appFont.Style | FontStyle.Bold);
            }
        }

        /// <summary>
        /// Font has no parameterless constructor, so XmlSerializer cannot write it.
        /// MsgCenterFontString carries the value under the element name "MsgCenterFont".
        /// </summary>
        [XmlIgnore()]
        public Font MsgCenterFont
        {
            get { return _msgCenterFont; }
            set { _msgCenterFont = value; }
        }
        /// <summary>
        /// This string form comes from the Font TypeConverter, giving text such as "Calibri, 10pt".
        /// Reading the setting back parses the same format.
        /// </summary>
        [XmlElement("MsgCenterFont")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string MsgCenterFontString
        {
            get
            {
                if (_msgCenterFont != null)
                {
                    TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                    return fc.ConvertToString(_msgCenterFont);
                }
                return null;
            }
            set
            {
                // The text is parsed with the Font TypeConverter. The result replaces the field,
                // and the previous Font is not disposed here.
                TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                _msgCenterFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// This property is saved through BBODepthFontString under the element name "BBODepthFont".
        /// </summary>
        [XmlIgnore()]
        public Font BBODepthFont
        {
            get { return _bboDepthFont; }
            set { _bboDepthFont = value; }
        }
        [XmlElement("BBODepthFont")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string BBODepthFontString
        {
            get
            {
                // A null depth font is written as null, so no element text is produced for it.
                if (_bboDepthFont != null)
                {
                    TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                    return fc.ConvertToString(_bboDepthFont);
                }

                return null;
            }
            set
            {
                // The stored text is parsed back through the same Font TypeConverter that produced
                // it.
                TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                _bboDepthFont = (Font)fc.ConvertFromString(value);
            }
        }

        /// <summary>
        /// This property is saved through ApplicationFontString. GridHeaderFont is derived from it,
        /// so changing it changes grid headers as well.
        /// </summary>
        [XmlIgnore()]
        public Font ApplicationFont
        {
            get { return _appFont; }
            set { _appFont = value; }
        }

        /// <summary>
        /// ApplicationFont is written under the element "ApplicationFont" as TypeConverter text.
        /// When the font is null, null is returned and nothing is written.
        /// </summary>
        [XmlElement("ApplicationFont")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string ApplicationFontString
        {
            get
            {
                if (_appFont != null)
                {
                    TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                    return fc.ConvertToString(_appFont);
                }
                return null;
            }
            set
            {
                // The parsed font replaces _appFont, so the next GridHeaderFont read uses it.
                TypeConverter fc = TypeDescriptor.GetConverter(typeof(Font));
                _appFont = (Font)fc.ConvertFromString(value);
            }

        }

        public AppIndexSettings IndexSettings
        {
            get { return _indexSettings; }
            set { _indexSettings = value; }
        }

        /// <summary>
        /// Show the Margin column for all app Grids
        /// </summary>
        public bool ShowMargin
        {
            get { return _showMargin; }
            set { _showMargin = value; }
        }

        public bool ShowSplitBook
        {
            get { return _showSplitBook; }
            set { _showSplitBook = value; }
        }

        public bool ShowSplitDepth
        {
            get { return _showSplitDepth; }
            set { _showSplitDepth = value; }
        }

        public bool EnableAutoComplete
        {
            get { return _enableAutoComplete; }
            set { _enableAutoComplete = value; }
        }

        public bool EnableAutoScript
        {
            get { return _enableAutoScript; }
            set { _enableAutoScript = value; }
        }

        public int LockTime
        {
            get { return _lockTime; }
            set { _lockTime = value; }
        }

        public AppColorSettings ColorSettings
        {
            get { return _colorSettings; }
            set { _colorSettings = value; }
        }

        public AppAlertSettings AlertSettings
        {
            get { return _alertSettings; }
            set { _alertSettings = value; }
        }

        /// <summary>
        /// Color does not serialize usefully with XmlSerializer, so BuyColorValue carries it under
        /// the element "BuyColor".
        /// </summary>
        [XmlIgnore()]
        public Color BuyColor
        {
            get { return _buyColor; }
            set { _buyColor = value; }
        }
        [XmlElement("BuyColor")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string BuyColorValue
        {
            // ColorTranslator.ToHtml returns the name for system and named colours and "#RRGGBB"
            // for the rest, dropping alpha. For example, Color.FromArgb(128, 0, 128, 0) saves as
            // "#008000" and loads back fully opaque.
            get { return System.Drawing.ColorTranslator.ToHtml(_buyColor); }
            // FromHtml accepts either form that ToHtml produces, so a saved value round-trips
            // apart from alpha.
            set { _buyColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        [XmlIgnore()]
        public Color SellColor
        {
            get { return _sellColor; }
            set { _sellColor = value; }
        }

        [XmlElement("SellColor")]
        [Browsable(false)]
        [EditorBrowsable(EditorBrowsableState.Never)]
        public string SellColorValue
        {
            // Sell colour uses the same HTML text form as the buy colour, with the same loss of
            // alpha.
            get { return System.Drawing.ColorTranslator.ToHtml(_sellColor); }
            set { _sellColor = System.Drawing.ColorTranslator.FromHtml(value); }
        }

        public bool EnableBuySellColor
        {
            get { return _enableBuySellColor; }
            set { _enableBuySellColor = value; }
        }

        public bool EnableOrderPreview
        {
            get { return _enableOrderPreview; }
            set { _enableOrderPreview = value; }
        }

        public bool EnableSettlorID
        {
            get { return _enableSettlorID; }
            set { _enableSettlorID = value; }
        }

        public bool ShowExchangeSymbol
        {
            get { return _showExchangeSymbol; }
            set { _showExchangeSymbol = value; }
        }

        public OELot_Qtys LotsAndQtys
        {
            get { return _lotsAndQtys; }
            set { _lotsAndQtys = value; }
        }

        public OERetainInformations RetainInformation
        {
            get { return _retainInformation; }
            set { _retainInformation = value; }
        }

        /// <summary>
        /// Save and restore oe settings of particular member user combination.
        /// </summary>
        /// <remarks>Returns  List of members and users setting.</remarks>        
        public SerializableDictionary<string, OESettingsDetails> OEDefaultSettings
        {
            // Per member/user combination. The whole dictionary can be replaced through the
            // setter, including with null.
            get { return _oEDefaultSettings; }
            set { _oEDefaultSettings = value; }
        }
        #endregion
        #endregion
    }
}

/*
 * Loads an XML mixer configuration and keeps one MixersControl per Mixing element under the root,
 * with every control built on the same XmlDocument. InitMixers fills the collection after the
 * constructor has loaded the file. Callers look nodes up by AddressCode with GetMixerNodeByText or
 * GetNodeByText, then pass those nodes to the edit and delete methods. Those methods change the
 * shared document and, for weight/time pairs, the control's MixTimeList, and SaveXml writes the
 * document out. Most methods report failure by returning false or null; InitMixers throws instead.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Xml;
using System.ServiceProcess;
using SollaTra.Language;
using SollaTra.Systems;

namespace SollaTra.Systems.Configuration {

    public class MixerContorls : CollectionBase {
        #region Constructor

        /// <summary>
        /// Loading happens here, so a missing or malformed file throws from the constructor and no
        /// instance is created.
        /// </summary>
        public MixerContorls( string ConfigFile ) {
            // The language instance supplies the message text used when InitMixers fails.
            lang = DriverLanguage.Instance( SollaTra.Systems.PublicManager.ConfigurationMain.LanguageID );
            xmlConfig = new XmlDocument();
            xmlConfig.Load( ConfigFile );
        }

        #endregion Constructor
        #region Class

        private const string ClassName = "SollaTra.Systems.Config.MixerControl";

        #endregion Class
        #region Private

        /// <summary>
        /// Plain stored value; Add, Remove and InitMixers never update it, so it can differ from
        /// Count.
        /// </summary>
        private int mixerCount;
        private DriverFile driverFile;
        private XmlDocument xmlConfig;
        private string configFile;

        private DriverLanguage lang;

        #endregion Private
        #region Manual
        //Manual operation
        private void InitMixerCommon() {
        }
        #endregion
        #region Public

        public int MixerCount {
            get { return mixerCount; }
            set { mixerCount = value; }
        }

        #endregion Public
        #region Pulbic Function

        /// <summary>
        /// Init mixer control
        /// </summary>
        /// <returns></returns>
        public bool InitMixers() {
            // InitMixers either returns true or throws, because every exception in the loop is
            // rethrown below.
            bool ret = false;

            try {
                //Manual operation
                InitMixerCommon();

                //XML configuration operation
                XmlNode docElem = xmlConfig.DocumentElement;
                // Only direct Mixing children of the root element are read; nested Mixing elements
                // are ignored.
                XmlNodeList xmlNodeListMixing = docElem.SelectNodes( "Mixing" );
                foreach ( XmlNode nodeMix in xmlNodeListMixing ) {
                    MixersControl mControl = new MixersControl( xmlConfig, nodeMix );
                    // A control whose InitMixer returns false is dropped from the collection, but
                    // its Mixing node stays in the document and is still saved.
                    if ( mControl.InitMixer() ) {
                        Add( mControl );
                    }
                }

                ret = true;
            } catch ( Exception e ) {
                // Any failure, including an error inside a single mixer's InitMixer, is reported
                // as one format error for the whole configuration; controls added before the
                // failure stay in the list.
                throw new ChannelContorlException( ClassName, lang.DriverConfigFormatError );
            }

            return ret;
        }
        protected void Add( MixersControl Item ) {
            List.Add( Item );
        }

        protected void Remove( int index ) {
            // An out-of-range index is reported on the console instead of throwing; for example,
            // with Count 3, index 3 prints the message and removes nothing.
            if ( index > Count - 1 || index < 0 ) {
                Console.WriteLine( "Index not valid!" );
            } else {
                List.RemoveAt( index );
            }
        }

        /// <summary>
        /// Find mix control by index
        /// </summary>
        public MixersControl this[int index] {
            get { return ( MixersControl )List[index]; }
        }

        /// <summary>
        /// Save XML configuration
        /// </summary>
        public bool SaveXml( string cfgFile ) {
            // Returns false without writing when no path is given; errors from Save itself are not
            // caught and reach the caller.
            if ( string.IsNullOrEmpty( cfgFile ) || xmlConfig == null ) {
                return false;
            }
            xmlConfig.Save( cfgFile );
            return true;
        }

        /// <summary>
        /// Query weight time
        /// </summary>
        public XmlNode GetNodeByText( string mixerCode, string weight, string times ) {
            try {
                // mixerCode is placed in the XPath unquoted, so "100" is compared as a number with
                // each AddressCode's text; the result is every Weight under matching mixers.
                XmlNodeList xmlNodeList = xmlConfig.SelectNodes( string.Format( "/Mixings/Mixing[AddressCode={0}]/MixingMixTime/Weight", mixerCode ) );
                XmlNode node = null;
                foreach ( XmlNode tmpNode in xmlNodeList ) {
                    // The match is an exact text comparison: weight "5" and times "180" find
                    // <Weight>5,180</Weight>, but "5.0" and "180" do not.
                    if ( tmpNode.InnerText == ( weight + "," + times ) ) {
                        node = tmpNode;
                        break;
                    }
                }
                if ( node != null ) {
                    return node;
                } else {
                    return null;
                }
            } catch ( XmlException xmlexp ) {
                return null;
            } catch ( Exception exp ) {
                // XPath errors from a malformed mixerCode are not XmlException, so they land here
                // and also yield null.
                return null;
            }
        }

        /// <summary>
        /// New weight time
        /// </summary>
        public bool AddWeightTimes( MixersControl control, string weight, string times ) {
            try {
                // The Mixing element is found by AddressCode; if two mixers share a code, the
                // first in document order is used.
                XmlNode xmlNodeMixTime = xmlConfig.SelectSingleNode( string.Format( "/Mixings/Mixing[AddressCode={0}]/MixingMixTime", control.MixerCode ) );
                if ( xmlNodeMixTime != null ) {
                    XmlNode xmlNewWeight = xmlConfig.CreateElement( "Weight" );
                    xmlNewWeight.InnerText = weight + "," + times;
                    // The numbers are parsed before the node is appended, so a weight or times
                    // that fails to convert leaves the document and MixTimeList unchanged and
                    // false is returned.
                    MixingTimeData mixTime = new MixingTimeData();
                    mixTime.weight = Convert.ToDouble( weight );
                    mixTime.times = Convert.ToInt32( times );
                    xmlNodeMixTime.AppendChild( xmlNewWeight );
                    control.MixTimeList.Add( mixTime );
                }
                // True is also returned when no MixingMixTime node is found, even though nothing
                // was added.
                return true;
            } catch ( XmlException xmlexp ) {
                return false;
            } catch ( Exception exp ) {
                return false;
            }
        }
        /// <summary>
        /// Modify weight time
        /// </summary>
        public bool EditWeightTimes( MixersControl control, int index, XmlNode node, string weight, string times ) {
            try {
                if ( node != null ) {
                    // The node text is changed after parsing, so bad input changes neither the
                    // XML nor MixTimeList[index].
                    MixingTimeData mixTime = new MixingTimeData();
                    mixTime.weight = Convert.ToDouble( weight );
                    mixTime.times = Convert.ToInt32( times );
                    node.InnerText = weight + "," + times;
                    // This runs after the node text has changed, so an out-of-range index leaves
                    // the XML updated, the list unchanged, and false returned.
                    control.MixTimeList[index] = mixTime;
                } else {
                    return false;
                }
                return true;
            } catch ( XmlException xmlexp ) {
                return false;
            } catch ( Exception exp ) {
                return false;
            }
        }
        /// <summary>
        /// Delete a time
        /// </summary>
        public bool DelWeightTimes( MixersControl control, int index, XmlNode node ) {
            try {
                bool ret = false;
                XmlNode xmlNodeMixTime = xmlConfig.SelectSingleNode( string.Format( "/Mixings/Mixing[AddressCode={0}]/MixingMixTime", control.MixerCode ) );
                if ( xmlNodeMixTime != null ) {
                    // RemoveChild throws if node is not a child of this MixingMixTime, which is
                    // caught below and returns false with nothing removed.
                    xmlNodeMixTime.RemoveChild( node );
                    // The XML node is removed first, so a bad index leaves the node gone while the
                    // list entry remains, and false is returned.
                    control.MixTimeList.Remove( control.MixTimeList[index] );
                    ret = true;
                }
                return ret;
            } catch ( Exception exp ) {
                return false;
            }
        }

        /// <summary>
        /// Add mixer control
        /// </summary>
        /// <returns></returns>
        public MixersControl AddMixer() {
            // Stays null when the document has no root element, so the caller gets null in that
            // case.
            XmlNode newMixerNode = null;
            MixersControl mControl = null;
            try {
                XmlNode docElem = xmlConfig.DocumentElement;
                if ( docElem != null ) {
                    // Last Create Node
                    newMixerNode = xmlConfig.CreateElement( "Mixing" );
                    // Every new mixer gets AddressCode 100, so until EditMixer changes it, lookups
                    // by code 100 may find an earlier mixer with the same code.
                    newMixerNode.InnerXml = "<MixingStatus>0</MixingStatus>"
                                        + "<AddressCode>100</AddressCode>"
                                        + "<MixingName>Default</MixingName>"
                                        + "<MaxMixWeight>40</MaxMixWeight>"
                                        + "<IsUpdateMixTime>0</IsUpdateMixTime>"
                                        + "<MixingMixTime>"
                                        + "<Weight>1,60</Weight>"
                                        + "<Weight>5,180</Weight>"
                                        + "<Weight>8,350</Weight>"
                                        + "</MixingMixTime>";
                    // The node is appended before InitMixer runs, so it stays in the document even
                    // if initialization fails.
                    docElem.AppendChild( newMixerNode );
                    // Config
                    mControl = new MixersControl( xmlConfig, newMixerNode );
                    if ( mControl.InitMixer() ) {
                        // Result
                        Add( mControl );
                    }
                }
                // The control is returned even when InitMixer failed and it was not added to the
                // collection.
                return mControl;
            } catch ( XmlException xmlexp ) {
                return null;
            } catch ( Exception exp ) {
                return null;
            }
        }
        /// <summary>
        /// Edit mixer control
        /// </summary>
        public bool EditMixer( XmlNode node, MixersControl control ) {
            try {
                if ( node != null && control != null ) {
                    // Last
                    XmlNode mixingNode = node.SelectSingleNode( "MixingStatus" );
                    mixingNode.InnerText = control.MixerStatus.ToString();

                    mixingNode = node.SelectSingleNode( "AddressCode" );
                    mixingNode.InnerText = control.MixerCode.ToString();

                    mixingNode = node.SelectSingleNode( "MixingName" );
                    mixingNode.InnerText = control.MixerName.ToString();

                    mixingNode = node.SelectSingleNode( "MaxMixWeight" );
                    mixingNode.InnerText = control.MaxWeight.ToString();

                    mixingNode = node.SelectSingleNode( "IsUpdateMixTime" );
                    mixingNode.InnerText = control.UpdateMixTime.ToString();
                } else {
                    return false;
                }
                return true;
            } catch ( XmlException xmlexp ) {
                return false;
            } catch ( Exception exp ) {
                return false;
            }
        }
        /// <summary>
        /// Delete mixer control
        /// </summary>
        public bool DelMixer( XmlNode node ) {
            try {
                //Last Delete 
                XmlNode docElem = xmlConfig.DocumentElement;
                if ( node != null ) {
                    // Only the XML node is removed; the matching MixersControl stays in the
                    // collection. A node that is not a direct child of the root throws and returns
                    // false.
                    docElem.RemoveChild( node );
                } else {
                    return false;
                }
                return true;
            } catch ( XmlException xmlexp ) {
                return false;
            } catch ( Exception exp ) {
                return false;
            }
        }

        /// <summary>
        /// Search mixer control
        /// </summary>
        public XmlNode GetMixerNodeByText( string mixerCode ) {
            try {
                // Returns the first Mixing whose AddressCode equals mixerCode as a number, or null
                // when none matches or the expression is invalid.
                XmlNode xmlNode = xmlConfig.SelectSingleNode( string.Format( "/Mixings/Mixing[AddressCode={0}]", mixerCode ) );
                if ( xmlNode != null ) {
                    return xmlNode;
                } else {
                    return null;
                }
            } catch ( XmlException xmlexp ) {
                return null;
            } catch ( Exception exp ) {
                return null;
            }
        }

        #endregion Pulbic Function
    }
}

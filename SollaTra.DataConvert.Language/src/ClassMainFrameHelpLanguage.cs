/*
 * Keeps one process-wide object holding 124 user-facing message texts. The private constructor
 * seeds every text with a built-in English default, and each text is exposed through a read-only
 * property. Changing LanguageID reloads the texts: each key is looked up through a
 * LanguageManager, which is built over the Language folder beside the executable and scoped to the
 * class name "MainFrameHelp". A key with no translation keeps whatever text it held before.
 * Callers get the object from Instance() and then set LanguageID to switch away from the defaults.
 * Reading a property never triggers a lookup.
 */
using System;
using System.Resources;
using System.Collections.Generic;

namespace SollaTra.DataConvert.Language
{
    /// <summary>
    /// Singleton message table. Every message number N appears in five matching places: the key
    /// constant MESSINFON_TEXT, the backing field messInfoN_Text, the getter MessInfoN_Text, the
    /// default assignment in the constructor and the lookup call in GetInfoForLanguage. The
    /// constructor is private, so the only way to get an instance is Instance(), and all callers
    /// share the same texts and the same current LanguageID.
    /// </summary>
    public class ClassMainFrameHelpLanguage
    {
        /// <summary>
        /// Scope name written into lan.ClassName before each reload. Every key below is looked up
        /// under this one scope, so the translation source must store these texts under
        /// "MainFrameHelp" or no lookup finds them.
        /// </summary>
        private const string CLASSNAME = "MainFrameHelp";
        /// <summary>
        /// Lookup keys, one per message. Each key string is spelled exactly like its backing field
        /// name (for example MESSINFO7_TEXT is "messInfo7_Text"), and the numbering runs from 1 to
        /// 124 with no gaps. Renaming a key changes which translation entry is found. The field
        /// keeps its old text whenever the new key is absent, so a misspelled key shows up only as
        /// an untranslated message, not as an error.
        /// </summary>
        private const string MESSINFO1_TEXT = "messInfo1_Text";
        private const string MESSINFO2_TEXT = "messInfo2_Text";
        private const string MESSINFO3_TEXT = "messInfo3_Text";
        private const string MESSINFO4_TEXT = "messInfo4_Text";
        private const string MESSINFO5_TEXT = "messInfo5_Text";
        private const string MESSINFO6_TEXT = "messInfo6_Text";
        private const string MESSINFO7_TEXT = "messInfo7_Text";
        private const string MESSINFO8_TEXT = "messInfo8_Text";
        private const string MESSINFO9_TEXT = "messInfo9_Text";
        private const string MESSINFO10_TEXT = "messInfo10_Text";
        private const string MESSINFO11_TEXT = "messInfo11_Text";
        private const string MESSINFO12_TEXT = "messInfo12_Text";
        private const string MESSINFO13_TEXT = "messInfo13_Text";
        private const string MESSINFO14_TEXT = "messInfo14_Text";
        private const string MESSINFO15_TEXT = "messInfo15_Text";
        private const string MESSINFO16_TEXT = "messInfo16_Text";
        private const string MESSINFO17_TEXT = "messInfo17_Text";
        private const string MESSINFO18_TEXT = "messInfo18_Text";
        private const string MESSINFO19_TEXT = "messInfo19_Text";
        private const string MESSINFO20_TEXT = "messInfo20_Text";
        private const string MESSINFO21_TEXT = "messInfo21_Text";
        private const string MESSINFO22_TEXT = "messInfo22_Text";
        private const string MESSINFO23_TEXT = "messInfo23_Text";
        private const string MESSINFO24_TEXT = "messInfo24_Text";
        private const string MESSINFO25_TEXT = "messInfo25_Text";
        private const string MESSINFO26_TEXT = "messInfo26_Text";
        private const string MESSINFO27_TEXT = "messInfo27_Text";
        private const string MESSINFO28_TEXT = "messInfo28_Text";
        private const string MESSINFO29_TEXT = "messInfo29_Text";
        private const string MESSINFO30_TEXT = "messInfo30_Text";
        private const string MESSINFO31_TEXT = "messInfo31_Text";
        private const string MESSINFO32_TEXT = "messInfo32_Text";
        private const string MESSINFO33_TEXT = "messInfo33_Text";
        private const string MESSINFO34_TEXT = "messInfo34_Text";
        private const string MESSINFO35_TEXT = "messInfo35_Text";
        private const string MESSINFO36_TEXT = "messInfo36_Text";
        private const string MESSINFO37_TEXT = "messInfo37_Text";
        private const string MESSINFO38_TEXT = "messInfo38_Text";
        private const string MESSINFO39_TEXT = "messInfo39_Text";
        private const string MESSINFO40_TEXT = "messInfo40_Text";
        private const string MESSINFO41_TEXT = "messInfo41_Text";
        private const string MESSINFO42_TEXT = "messInfo42_Text";
        private const string MESSINFO43_TEXT = "messInfo43_Text";
        private const string MESSINFO44_TEXT = "messInfo44_Text";
        private const string MESSINFO45_TEXT = "messInfo45_Text";
        private const string MESSINFO46_TEXT = "messInfo46_Text";
        private const string MESSINFO47_TEXT = "messInfo47_Text";
        private const string MESSINFO48_TEXT = "messInfo48_Text";
        private const string MESSINFO49_TEXT = "messInfo49_Text";
        private const string MESSINFO50_TEXT = "messInfo50_Text";
        private const string MESSINFO51_TEXT = "messInfo51_Text";
        private const string MESSINFO52_TEXT = "messInfo52_Text";
        private const string MESSINFO53_TEXT = "messInfo53_Text";
        private const string MESSINFO54_TEXT = "messInfo54_Text";
        private const string MESSINFO55_TEXT = "messInfo55_Text";
        private const string MESSINFO56_TEXT = "messInfo56_Text";
        private const string MESSINFO57_TEXT = "messInfo57_Text";
        private const string MESSINFO58_TEXT = "messInfo58_Text";
        private const string MESSINFO59_TEXT = "messInfo59_Text";
        private const string MESSINFO60_TEXT = "messInfo60_Text";
        private const string MESSINFO61_TEXT = "messInfo61_Text";
        private const string MESSINFO62_TEXT = "messInfo62_Text";
        private const string MESSINFO63_TEXT = "messInfo63_Text";
        private const string MESSINFO64_TEXT = "messInfo64_Text";
        private const string MESSINFO65_TEXT = "messInfo65_Text";
        private const string MESSINFO66_TEXT = "messInfo66_Text";
        private const string MESSINFO67_TEXT = "messInfo67_Text";
        private const string MESSINFO68_TEXT = "messInfo68_Text";
        private const string MESSINFO69_TEXT = "messInfo69_Text";
        private const string MESSINFO70_TEXT = "messInfo70_Text";
        private const string MESSINFO71_TEXT = "messInfo71_Text";
        private const string MESSINFO72_TEXT = "messInfo72_Text";
        private const string MESSINFO73_TEXT = "messInfo73_Text";
        private const string MESSINFO74_TEXT = "messInfo74_Text";
        private const string MESSINFO75_TEXT = "messInfo75_Text";
        private const string MESSINFO76_TEXT = "messInfo76_Text";
        private const string MESSINFO77_TEXT = "messInfo77_Text";
        private const string MESSINFO78_TEXT = "messInfo78_Text";
        private const string MESSINFO79_TEXT = "messInfo79_Text";
        private const string MESSINFO80_TEXT = "messInfo80_Text";
        private const string MESSINFO81_TEXT = "messInfo81_Text";
        private const string MESSINFO82_TEXT = "messInfo82_Text";
        private const string MESSINFO83_TEXT = "messInfo83_Text";
        private const string MESSINFO84_TEXT = "messInfo84_Text";
        private const string MESSINFO85_TEXT = "messInfo85_Text";
        private const string MESSINFO86_TEXT = "messInfo86_Text";
        private const string MESSINFO87_TEXT = "messInfo87_Text";
        private const string MESSINFO88_TEXT = "messInfo88_Text";
        private const string MESSINFO89_TEXT = "messInfo89_Text";
        private const string MESSINFO90_TEXT = "messInfo90_Text";
        private const string MESSINFO91_TEXT = "messInfo91_Text";
        private const string MESSINFO92_TEXT = "messInfo92_Text";
        private const string MESSINFO93_TEXT = "messInfo93_Text";
        private const string MESSINFO94_TEXT = "messInfo94_Text";
        private const string MESSINFO95_TEXT = "messInfo95_Text";
        private const string MESSINFO96_TEXT = "messInfo96_Text";
        private const string MESSINFO97_TEXT = "messInfo97_Text";
        private const string MESSINFO98_TEXT = "messInfo98_Text";
        private const string MESSINFO99_TEXT = "messInfo99_Text";
        private const string MESSINFO100_TEXT = "messInfo100_Text";
        private const string MESSINFO101_TEXT = "messInfo101_Text";
        private const string MESSINFO102_TEXT = "messInfo102_Text";
        private const string MESSINFO103_TEXT = "messInfo103_Text";
        private const string MESSINFO104_TEXT = "messInfo104_Text";
        private const string MESSINFO105_TEXT = "messInfo105_Text";
        private const string MESSINFO106_TEXT = "messInfo106_Text";
        private const string MESSINFO107_TEXT = "messInfo107_Text";
        private const string MESSINFO108_TEXT = "messInfo108_Text";
        private const string MESSINFO109_TEXT = "messInfo109_Text";
        private const string MESSINFO110_TEXT = "messInfo110_Text";
        private const string MESSINFO111_TEXT = "messInfo111_Text";
        private const string MESSINFO112_TEXT = "messInfo112_Text";
        private const string MESSINFO113_TEXT = "messInfo113_Text";
        private const string MESSINFO114_TEXT = "messInfo114_Text";
        private const string MESSINFO115_TEXT = "messInfo115_Text";
        private const string MESSINFO116_TEXT = "messInfo116_Text";
        private const string MESSINFO117_TEXT = "messInfo117_Text";
        private const string MESSINFO118_TEXT = "messInfo118_Text";
        private const string MESSINFO119_TEXT = "messInfo119_Text";
        private const string MESSINFO120_TEXT = "messInfo120_Text";
        private const string MESSINFO121_TEXT = "messInfo121_Text";
        private const string MESSINFO122_TEXT = "messInfo122_Text";
        private const string MESSINFO123_TEXT = "messInfo123_Text";
        /// <summary>
        /// Highest key in use. To add message 125, add a constant here, a field, a getter, a
        /// default in the constructor and a GetValueForLanguage call in GetInfoForLanguage.
        /// Skipping the default leaves the getter returning null until a translation is found.
        /// Skipping the lookup call leaves the message untranslatable.
        /// </summary>
        private const string MESSINFO124_TEXT = "messInfo124_Text";
        /// <summary>
        /// Backing texts. The null initializers never reach a caller: the constructor assigns a
        /// non-null default to all 124 fields before Instance() can hand out the object.
        /// GetValueForLanguage only overwrites a field with a non-null result. Together these keep
        /// every getter non-null for the life of the process.
        /// </summary>
        private string messInfo1_Text = null;
        private string messInfo2_Text = null;
        private string messInfo3_Text = null;
        private string messInfo4_Text = null;
        private string messInfo5_Text = null;
        private string messInfo6_Text = null;
        private string messInfo7_Text = null;
        private string messInfo8_Text = null;
        private string messInfo9_Text = null;
        private string messInfo10_Text = null;
        private string messInfo11_Text = null;
        private string messInfo12_Text = null;
        private string messInfo13_Text = null;
        private string messInfo14_Text = null;
        private string messInfo15_Text = null;
        private string messInfo16_Text = null;
        private string messInfo17_Text = null;
        private string messInfo18_Text = null;
        private string messInfo19_Text = null;
        private string messInfo20_Text = null;
        private string messInfo21_Text = null;
        private string messInfo22_Text = null;
        private string messInfo23_Text = null;
        private string messInfo24_Text = null;
        private string messInfo25_Text = null;
        private string messInfo26_Text = null;
        private string messInfo27_Text = null;
        private string messInfo28_Text = null;
        private string messInfo29_Text = null;
        private string messInfo30_Text = null;
        private string messInfo31_Text = null;
        private string messInfo32_Text = null;
        private string messInfo33_Text = null;
        private string messInfo34_Text = null;
        private string messInfo35_Text = null;
        private string messInfo36_Text = null;
        private string messInfo37_Text = null;
        private string messInfo38_Text = null;
        private string messInfo39_Text = null;
        private string messInfo40_Text = null;
        private string messInfo41_Text = null;
        private string messInfo42_Text = null;
        private string messInfo43_Text = null;
        private string messInfo44_Text = null;
        private string messInfo45_Text = null;
        private string messInfo46_Text = null;
        private string messInfo47_Text = null;
        private string messInfo48_Text = null;
        private string messInfo49_Text = null;
        private string messInfo50_Text = null;
        private string messInfo51_Text = null;
        private string messInfo52_Text = null;
        private string messInfo53_Text = null;
        private string messInfo54_Text = null;
        private string messInfo55_Text = null;
        private string messInfo56_Text = null;
        private string messInfo57_Text = null;
        private string messInfo58_Text = null;
        private string messInfo59_Text = null;
        private string messInfo60_Text = null;
        private string messInfo61_Text = null;
        private string messInfo62_Text = null;
        private string messInfo63_Text = null;
        private string messInfo64_Text = null;
        private string messInfo65_Text = null;
        private string messInfo66_Text = null;
        private string messInfo67_Text = null;
        private string messInfo68_Text = null;
        private string messInfo69_Text = null;
        private string messInfo70_Text = null;
        private string messInfo71_Text = null;
        private string messInfo72_Text = null;
        private string messInfo73_Text = null;
        private string messInfo74_Text = null;
        private string messInfo75_Text = null;
        private string messInfo76_Text = null;
        private string messInfo77_Text = null;
        private string messInfo78_Text = null;
        private string messInfo79_Text = null;
        private string messInfo80_Text = null;
        private string messInfo81_Text = null;
        private string messInfo82_Text = null;
        private string messInfo83_Text = null;
        private string messInfo84_Text = null;
        private string messInfo85_Text = null;
        private string messInfo86_Text = null;
        private string messInfo87_Text = null;
        private string messInfo88_Text = null;
        private string messInfo89_Text = null;
        private string messInfo90_Text = null;
        private string messInfo91_Text = null;
        private string messInfo92_Text = null;
        private string messInfo93_Text = null;
        private string messInfo94_Text = null;
        private string messInfo95_Text = null;
        private string messInfo96_Text = null;
        private string messInfo97_Text = null;
        private string messInfo98_Text = null;
        private string messInfo99_Text = null;
        private string messInfo100_Text = null;
        private string messInfo101_Text = null;
        private string messInfo102_Text = null;
        private string messInfo103_Text = null;
        private string messInfo104_Text = null;
        private string messInfo105_Text = null;
        private string messInfo106_Text = null;
        private string messInfo107_Text = null;
        private string messInfo108_Text = null;
        private string messInfo109_Text = null;
        private string messInfo110_Text = null;
        private string messInfo111_Text = null;
        private string messInfo112_Text = null;
        private string messInfo113_Text = null;
        private string messInfo114_Text = null;
        private string messInfo115_Text = null;
        private string messInfo116_Text = null;
        private string messInfo117_Text = null;
        private string messInfo118_Text = null;
        private string messInfo119_Text = null;
        private string messInfo120_Text = null;
        private string messInfo121_Text = null;
        private string messInfo122_Text = null;
        private string messInfo123_Text = null;
        private string messInfo124_Text = null;
    

        /// <summary>
        /// Single shared instance, created lazily by Instance(). It is volatile so the unlocked
        /// read in Instance() sees either null or a fully constructed object. It also lets a thread
        /// that lost the race inside the lock see the instance another thread has just stored.
        /// </summary>
        private static volatile ClassMainFrameHelpLanguage langMainFrameHelp = null;    
        /// <summary>
        /// Private lock object used only by Instance() to serialize creation. It is separate from
        /// the instance itself because the instance does not exist yet when the lock is first
        /// taken.
        /// </summary>
        private static object syncRoot = new Object();    
        
        /// <summary>
        /// Read-only accessors, one per message. Each simply returns the cached field, with no
        /// lookup, no lock and no fallback logic. The value a caller sees changes only when a
        /// LanguageID change reloads the fields. Example: right after Instance() this returns the
        /// constructor default; after a reload that finds a translation for "messInfo1_Text", it
        /// returns that translation instead.
        /// </summary>
        public string MessInfo1_Text 
        {            
            get
            {
                    // Returns whatever the last successful write left here: the default, or the
                    // most recent non-null lookup result.
                    return messInfo1_Text;   
                
            }   
                                 
        }
        
        public string MessInfo2_Text 
        {            
            get
            {
                    return messInfo2_Text;   
                
            }   
                                 
        }
        
        public string MessInfo3_Text 
        {            
            get
            {
                    return messInfo3_Text;   
                
            }   
                                 
        }
        
        public string MessInfo4_Text 
        {            
            get
            {
                    return messInfo4_Text;   
                
            }   
                                 
        }
        
        public string MessInfo5_Text 
        {            
            get
            {
                    return messInfo5_Text;   
                
            }   
                                 
        }
        
        public string MessInfo6_Text 
        {            
            get
            {
                    return messInfo6_Text;   
                
            }   
                                 
        }
        
        public string MessInfo7_Text 
        {            
            get
            {
                    return messInfo7_Text;   
                
            }   
                                 
        }
        
        public string MessInfo8_Text 
        {            
            get
            {
                    return messInfo8_Text;   
                
            }   
                                 
        }
        
        public string MessInfo9_Text 
        {            
            get
            {
                    return messInfo9_Text;   
                
            }   
                                 
        }
        
        public string MessInfo10_Text 
        {            
            get
            {
                    return messInfo10_Text;   
                
            }   
                                 
        }
        
        public string MessInfo11_Text 
        {            
            get
            {
                    return messInfo11_Text;   
                
            }   
                                 
        }
        
        public string MessInfo12_Text 
        {            
            get
            {
                    return messInfo12_Text;   
                
            }   
                                 
        }
        
        public string MessInfo13_Text 
        {            
            get
            {
                    return messInfo13_Text;   
                
            }   
                                 
        }
        
        public string MessInfo14_Text 
        {            
            get
            {
                    return messInfo14_Text;   
                
            }   
                                 
        }
        
        public string MessInfo15_Text 
        {            
            get
            {
                    return messInfo15_Text;   
                
            }   
                                 
        }
        
        public string MessInfo16_Text 
        {            
            get
            {
                    return messInfo16_Text;   
                
            }   
                                 
        }
        
        public string MessInfo17_Text 
        {            
            get
            {
                    return messInfo17_Text;   
                
            }   
                                 
        }
        
        public string MessInfo18_Text 
        {            
            get
            {
                    return messInfo18_Text;   
                
            }   
                                 
        }
        
        public string MessInfo19_Text 
        {            
            get
            {
                    return messInfo19_Text;   
                
            }   
                                 
        }
        
        public string MessInfo20_Text 
        {            
            get
            {
                    return messInfo20_Text;   
                
            }   
                                 
        }
        
        public string MessInfo21_Text 
        {            
            get
            {
                    return messInfo21_Text;   
                
            }   
                                 
        }
        
        public string MessInfo22_Text 
        {            
            get
            {
                    return messInfo22_Text;   
                
            }   
                                 
        }
        
        public string MessInfo23_Text 
        {            
            get
            {
                    return messInfo23_Text;   
                
            }   
                                 
        }
        
        public string MessInfo24_Text 
        {            
            get
            {
                    return messInfo24_Text;   
                
            }   
                                 
        }
        
        public string MessInfo25_Text 
        {            
            get
            {
                    return messInfo25_Text;   
                
            }   
                                 
        }
        
        public string MessInfo26_Text 
        {            
            get
            {
                    return messInfo26_Text;   
                
            }   
                                 
        }
        
        public string MessInfo27_Text 
        {            
            get
            {
                    return messInfo27_Text;   
                
            }   
                                 
        }
        
        public string MessInfo28_Text 
        {            
            get
            {
                    return messInfo28_Text;   
                
            }   
                                 
        }
        
        public string MessInfo29_Text 
        {            
            get
            {
                    return messInfo29_Text;   
                
            }   
                                 
        }
        
        public string MessInfo30_Text 
        {            
            get
            {
                    return messInfo30_Text;   
                
            }   
                                 
        }
        
        public string MessInfo31_Text 
        {            
            get
            {
                    return messInfo31_Text;   
                
            }   
                                 
        }
        
        public string MessInfo32_Text 
        {            
            get
            {
                    return messInfo32_Text;   
                
            }   
                                 
        }
        
        public string MessInfo33_Text 
        {            
            get
            {
                    return messInfo33_Text;   
                
            }   
                                 
        }
        
        public string MessInfo34_Text 
        {            
            get
            {
                    return messInfo34_Text;   
                
            }   
                                 
        }
        
        public string MessInfo35_Text 
        {            
            get
            {
                    return messInfo35_Text;   
                
            }   
                                 
        }
        
        public string MessInfo36_Text 
        {            
            get
            {
                    return messInfo36_Text;   
                
            }   
                                 
        }
        
        public string MessInfo37_Text 
        {            
            get
            {
                    return messInfo37_Text;   
                
            }   
                                 
        }
        
        public string MessInfo38_Text 
        {            
            get
            {
                    return messInfo38_Text;   
                
            }   
                                 
        }
        
        public string MessInfo39_Text 
        {            
            get
            {
                    return messInfo39_Text;   
                
            }   
                                 
        }
        
        public string MessInfo40_Text 
        {            
            get
            {
                    return messInfo40_Text;   
                
            }   
                                 
        }
        
        public string MessInfo41_Text 
        {            
            get
            {
                    return messInfo41_Text;   
                
            }   
                                 
        }
        
        public string MessInfo42_Text 
        {            
            get
            {
                    return messInfo42_Text;   
                
            }   
                                 
        }
        
        public string MessInfo43_Text 
        {            
            get
            {
                    return messInfo43_Text;   
                
            }   
                                 
        }
        
        public string MessInfo44_Text 
        {            
            get
            {
                    return messInfo44_Text;   
                
            }   
                                 
        }
        
        public string MessInfo45_Text 
        {            
            get
            {
                    return messInfo45_Text;   
                
            }   
                                 
        }
        
        public string MessInfo46_Text 
        {            
            get
            {
                    return messInfo46_Text;   
                
            }   
                                 
        }
        
        public string MessInfo47_Text 
        {            
            get
            {
                    return messInfo47_Text;   
                
            }   
                                 
        }
        
        public string MessInfo48_Text 
        {            
            get
            {
                    return messInfo48_Text;   
                
            }   
                                 
        }
        
        public string MessInfo49_Text 
        {            
            get
            {
                    return messInfo49_Text;   
                
            }   
                                 
        }
        
        public string MessInfo50_Text 
        {            
            get
            {
                    return messInfo50_Text;   
                
            }   
                                 
        }
        
        public string MessInfo51_Text 
        {            
            get
            {
                    return messInfo51_Text;   
                
            }   
                                 
        }
        
        public string MessInfo52_Text 
        {            
            get
            {
                    return messInfo52_Text;   
                
            }   
                                 
        }
        
        public string MessInfo53_Text 
        {            
            get
            {
                    return messInfo53_Text;   
                
            }   
                                 
        }
        
        public string MessInfo54_Text 
        {            
            get
            {
                    return messInfo54_Text;   
                
            }   
                                 
        }
        
        public string MessInfo55_Text 
        {            
            get
            {
                    return messInfo55_Text;   
                
            }   
                                 
        }
        
        public string MessInfo56_Text 
        {            
            get
            {
                    return messInfo56_Text;   
                
            }   
                                 
        }
        
        public string MessInfo57_Text 
        {            
            get
            {
                    return messInfo57_Text;   
                
            }   
                                 
        }
        
        public string MessInfo58_Text 
        {            
            get
            {
                    return messInfo58_Text;   
                
            }   
                                 
        }
        
        public string MessInfo59_Text 
        {            
            get
            {
                    return messInfo59_Text;   
                
            }   
                                 
        }
        
        public string MessInfo60_Text 
        {            
            get
            {
                    return messInfo60_Text;   
                
            }   
                                 
        }
        
        public string MessInfo61_Text 
        {            
            get
            {
                    return messInfo61_Text;   
                
            }   
                                 
        }
        
        public string MessInfo62_Text 
        {            
            get
            {
                    return messInfo62_Text;   
                
            }   
                                 
        }
        
        public string MessInfo63_Text 
        {            
            get
            {
                    return messInfo63_Text;   
                
            }   
                                 
        }
        
        public string MessInfo64_Text 
        {            
            get
            {
                    return messInfo64_Text;   
                
            }   
                                 
        }
        
        public string MessInfo65_Text 
        {            
            get
            {
                    return messInfo65_Text;   
                
            }   
                                 
        }
        
        public string MessInfo66_Text 
        {            
            get
            {
                    return messInfo66_Text;   
                
            }   
                                 
        }
        
        public string MessInfo67_Text 
        {            
            get
            {
                    return messInfo67_Text;   
                
            }   
                                 
        }
        
        public string MessInfo68_Text 
        {            
            get
            {
                    return messInfo68_Text;   
                
            }   
                                 
        }
        
        public string MessInfo69_Text 
        {            
            get
            {
                    return messInfo69_Text;   
                
            }   
                                 
        }
        
        public string MessInfo70_Text 
        {            
            get
            {
                    return messInfo70_Text;   
                
            }   
                                 
        }
        
        public string MessInfo71_Text 
        {            
            get
            {
                    return messInfo71_Text;   
                
            }   
                                 
        }
        
        public string MessInfo72_Text 
        {            
            get
            {
                    return messInfo72_Text;   
                
            }   
                                 
        }
        
        public string MessInfo73_Text 
        {            
            get
            {
                    return messInfo73_Text;   
                
            }   
                                 
        }
        
        public string MessInfo74_Text 
        {            
            get
            {
                    return messInfo74_Text;   
                
            }   
                                 
        }
        
        public string MessInfo75_Text 
        {            
            get
            {
                    return messInfo75_Text;   
                
            }   
                                 
        }
        
        public string MessInfo76_Text 
        {            
            get
            {
                    return messInfo76_Text;   
                
            }   
                                 
        }
        
        public string MessInfo77_Text 
        {            
            get
            {
                    return messInfo77_Text;   
                
            }   
                                 
        }
        
        public string MessInfo78_Text 
        {            
            get
            {
                    return messInfo78_Text;   
                
            }   
                                 
        }
        
        public string MessInfo79_Text 
        {            
            get
            {
                    return messInfo79_Text;   
                
            }   
                                 
        }
        
        public string MessInfo80_Text 
        {            
            get
            {
                    return messInfo80_Text;   
                
            }   
                                 
        }
        
        public string MessInfo81_Text 
        {            
            get
            {
                    return messInfo81_Text;   
                
            }   
                                 
        }
        
        public string MessInfo82_Text 
        {            
            get
            {
                    return messInfo82_Text;   
                
            }   
                                 
        }
        
        public string MessInfo83_Text 
        {            
            get
            {
                    return messInfo83_Text;   
                
            }   
                                 
        }
        
        public string MessInfo84_Text 
        {            
            get
            {
                    return messInfo84_Text;   
                
            }   
                                 
        }
        
        public string MessInfo85_Text 
        {            
            get
            {
                    return messInfo85_Text;   
                
            }   
                                 
        }
        
        public string MessInfo86_Text 
        {            
            get
            {
                    return messInfo86_Text;   
                
            }   
                                 
        }
        
        public string MessInfo87_Text 
        {            
            get
            {
                    return messInfo87_Text;   
                
            }   
                                 
        }
        
        public string MessInfo88_Text 
        {            
            get
            {
                    return messInfo88_Text;   
                
            }   
                                 
        }
        
        public string MessInfo89_Text 
        {            
            get
            {
                    return messInfo89_Text;   
                
            }   
                                 
        }
        
        public string MessInfo90_Text 
        {            
            get
            {
                    return messInfo90_Text;   
                
            }   
                                 
        }
        
        public string MessInfo91_Text 
        {            
            get
            {
                    return messInfo91_Text;   
                
            }   
                                 
        }
        
        public string MessInfo92_Text 
        {            
            get
            {
                    return messInfo92_Text;   
                
            }   
                                 
        }
        
        public string MessInfo93_Text 
        {            
            get
            {
                    return messInfo93_Text;   
                
            }   
                                 
        }
        
        public string MessInfo94_Text 
        {            
            get
            {
                    return messInfo94_Text;   
                
            }   
                                 
        }
        
        public string MessInfo95_Text 
        {            
            get
            {
                    return messInfo95_Text;   
                
            }   
                                 
        }
        
        public string MessInfo96_Text 
        {            
            get
            {
                    return messInfo96_Text;   
                
            }   
                                 
        }
        
        public string MessInfo97_Text 
        {            
            get
            {
                    return messInfo97_Text;   
                
            }   
                                 
        }
        
        public string MessInfo98_Text 
        {            
            get
            {
                    return messInfo98_Text;   
                
            }   
                                 
        }
        
        public string MessInfo99_Text 
        {            
            get
            {
                    return messInfo99_Text;   
                
            }   
                                 
        }
        
        /// <summary>
        /// From message 100 on, keys and names simply carry three digits ("messInfo100_Text").
        /// Lookups match the full string, so there is no padding or ordering assumption between,
        /// say, messInfo10 and messInfo100.
        /// </summary>
        public string MessInfo100_Text 
        {            
            get
            {
                    return messInfo100_Text;   
                
            }   
                                 
        }
        
        public string MessInfo101_Text 
        {            
            get
            {
                    return messInfo101_Text;   
                
            }   
                                 
        }
        
        public string MessInfo102_Text 
        {            
            get
            {
                    return messInfo102_Text;   
                
            }   
                                 
        }
        
        public string MessInfo103_Text 
        {            
            get
            {
                    return messInfo103_Text;   
                
            }   
                                 
        }
        
        public string MessInfo104_Text 
        {            
            get
            {
                    return messInfo104_Text;   
                
            }   
                                 
        }
        
        public string MessInfo105_Text 
        {            
            get
            {
                    return messInfo105_Text;   
                
            }   
                                 
        }
        
        public string MessInfo106_Text 
        {            
            get
            {
                    return messInfo106_Text;   
                
            }   
                                 
        }
        
        public string MessInfo107_Text 
        {            
            get
            {
                    return messInfo107_Text;   
                
            }   
                                 
        }
        
        public string MessInfo108_Text 
        {            
            get
            {
                    return messInfo108_Text;   
                
            }   
                                 
        }
        
        public string MessInfo109_Text 
        {            
            get
            {
                    return messInfo109_Text;   
                
            }   
                                 
        }
        
        public string MessInfo110_Text 
        {            
            get
            {
                    return messInfo110_Text;   
                
            }   
                                 
        }
        
        public string MessInfo111_Text 
        {            
            get
            {
                    return messInfo111_Text;   
                
            }   
                                 
        }
        
        public string MessInfo112_Text 
        {            
            get
            {
                    return messInfo112_Text;   
                
            }   
                                 
        }
        
        public string MessInfo113_Text 
        {            
            get
            {
                    return messInfo113_Text;   
                
            }   
                                 
        }
        
        public string MessInfo114_Text 
        {            
            get
            {
                    return messInfo114_Text;   
                
            }   
                                 
        }
        
        public string MessInfo115_Text 
        {            
            get
            {
                    return messInfo115_Text;   
                
            }   
                                 
        }
        
        public string MessInfo116_Text 
        {            
            get
            {
                    return messInfo116_Text;   
                
            }   
                                 
        }
        
        public string MessInfo117_Text 
        {            
            get
            {
                    return messInfo117_Text;   
                
            }   
                                 
        }
        
        public string MessInfo118_Text 
        {            
            get
            {
                    return messInfo118_Text;   
                
            }   
                                 
        }
        
        public string MessInfo119_Text 
        {            
            get
            {
                    return messInfo119_Text;   
                
            }   
                                 
        }
        
        public string MessInfo120_Text 
        {            
            get
            {
                    return messInfo120_Text;   
                
            }   
                                 
        }
        
        public string MessInfo121_Text 
        {            
            get
            {
                    return messInfo121_Text;   
                
            }   
                                 
        }
        
        public string MessInfo122_Text 
        {            
            get
            {
                    return messInfo122_Text;   
                
            }   
                                 
        }
        
        public string MessInfo123_Text 
        {            
            get
            {
                    return messInfo123_Text;   
                
            }   
                                 
        }
        
        /// <summary>
        /// Last accessor. It pairs with MESSINFO124_TEXT and with the final lookup in
        /// GetInfoForLanguage.
        /// </summary>
        public string MessInfo124_Text 
        {            
            get
            {
                    return messInfo124_Text;   
                
            }   
                                 
        }
        

        /// <summary>
        /// Translation source, created once at the end of the constructor and reused for every
        /// reload. GetInfoForLanguage overwrites its LanguageLocaleID and ClassName each time, so
        /// any other code sharing this object would see those two values change. Until LanguageID
        /// is first changed, it is never queried.
        /// </summary>
        LanguageManager lan = null;
                                       
        /// <summary>
        /// Current language ID, starting at 0. Because the setter reloads only on a change,
        /// assigning 0 to a fresh instance does no lookup at all, and the texts stay at the
        /// constructor defaults.
        /// </summary>
        private int languageID = 0;        
        /// <summary>
        /// Setting this is the only way to reload the texts. Worked example: a fresh instance has
        /// ID 0 and MessInfo5_Text is "Completed". Setting 3 stores 3 and runs GetInfoForLanguage.
        /// If a translation for "messInfo5_Text" is found, the getter returns it; otherwise it
        /// still returns "Completed". Setting 3 again does nothing. Setting 0 afterwards reloads
        /// with ID 0, but any key that lookup cannot resolve keeps its language-3 text rather than
        /// going back to the default.
        /// </summary>
        public int LanguageID
        {            
            get
            {
                return languageID;   
                
            }           
            set
            {
                // Skips the whole reload when the value is unchanged. This avoids 124 repeated
                // lookups, but it also means re-assigning the same ID cannot be used to refresh
                // the texts.
                if (languageID != value)
                {
                    // The new ID is stored before the reload runs, and GetInfoForLanguage reads it
                    // from this field to set lan.LanguageLocaleID. Swapping these two lines would
                    // reload with the previous ID.
                    languageID = value;  
                    // Any exception from the reload is discarded, and the setter returns normally.
                    // The lookups run in key order, so a failure at key N leaves keys 1 to N-1
                    // updated and N onward unchanged. The ID is still recorded, so setting the
                    // same ID again does not retry.
                    try
                    {                      
                        GetInfoForLanguage();
                    }
                    catch
                    {
                                            
                    }                                       
                    
                }                                    
                         
            }           
        }
        
        
        /// <summary>
        /// Returns the shared instance, creating it on first use with double-checked locking. If
        /// the constructor throws, the exception leaves this method and langMainFrameHelp stays
        /// null, so the next call tries the construction again.
        /// </summary>
        public static ClassMainFrameHelpLanguage Instance()
        {
            // Fast path: once the instance exists, calls return it without taking the lock.
            if (langMainFrameHelp == null)
            {               
                // Only threads that saw null get here. The lock lets exactly one of them run the
                // constructor.
                lock (syncRoot)
                {                   
                    // Re-checked inside the lock because another thread may have created the
                    // instance between the first check and acquiring the lock. Without this check,
                    // two instances could be built and one caller would hold a different object.
                    if (langMainFrameHelp == null)
                        langMainFrameHelp = new ClassMainFrameHelpLanguage();                   
                }
            }

            // Every caller receives the same reference, so LanguageID set through one caller
            // changes the texts seen by all of them.
            return langMainFrameHelp;
        }      
        
        /// <summary>
        /// Builds the only instance: it computes the translation folder, fills every message with
        /// its default text, and then creates the translation source. It does not call
        /// GetInfoForLanguage, so the object starts out showing defaults regardless of what
        /// translations exist.
        /// </summary>
        private ClassMainFrameHelpLanguage()
        {            
            // Directory of the executable that started the application, taken from Windows Forms.
            // The value is already a string, and ToString leaves its text unchanged.
            string sPath = System.Windows.Forms.Application.StartupPath.ToString();
            // Appends the folder name with a Windows backslash separator. For example, an
            // executable started from C:\App gives C:\App\Language, which is handed to
            // LanguageManager below.
            sPath += @"\Language";            
            // Defaults for all 124 messages, written once here. These are the texts shown until
            // the first LanguageID change, and the fallback for any key the first reload cannot
            // resolve. Later reloads fall back to the previous language's text, not to these.
            messInfo1_Text = "Microsoft.Jet.OLEDB.4.0 Component not exist! Please install component or excel 2003";            
            messInfo2_Text = "Microsoft.Access.OLEDB.10.0 component not exist!Please install componet or excel 2007";            
            messInfo3_Text = "Form is being analyzed and checked, please await";            
            messInfo4_Text = "Form  standardizanametion is in process";            
            messInfo5_Text = "Completed";            
            messInfo6_Text = "Check colorant form";            
            messInfo7_Text = "Formula list doesn't exist,there should be a list named";            
            messInfo8_Text = "Check formula form struct";            
            messInfo9_Text = "Combining formula form";            
            messInfo10_Text = "Check formula form and prifilled info form ";            
            messInfo11_Text = "Deal with the blank in formula";            
            messInfo12_Text = "Error when loading Excel form";            
            messInfo13_Text = "Error when form name standardization is going on";            
            messInfo14_Text = "Please check colorant form, which must be seven lines";            
            messInfo15_Text = "Errors in colorant form sequence, please consult standard form";            
            messInfo16_Text = "Formula column number isn’t same";            
            messInfo17_Text = "Formula column name isn’t same";            
            messInfo18_Text = "Error when check formula form structure";            
            messInfo19_Text = "Error when combining formula form";            
            messInfo20_Text = "Please check the following detail error lists:";            
            messInfo21_Text = "Operation cancelled ";            
            messInfo22_Text = "Please check Prefill Info form, which must be twelve lines";            
            messInfo23_Text = "Errors in co prefilled can list sequence, please consult standard form";            
            messInfo24_Text = "Error when setting colorant form and prifilled can column name";            
            messInfo25_Text = "Error when dealing with the blank in formula";            
            messInfo26_Text = "Start standardizing formula column name";            
            messInfo27_Text = "Start checking name of formula list";            
            messInfo28_Text = "Start assembling new form structure";            
            messInfo29_Text = "Deal with prefilled information form";            
            messInfo30_Text = "System Code column set error";            
            messInfo31_Text = "System Name column set error";            
            messInfo32_Text = "Product Code column set error";            
            messInfo33_Text = "Product Name column set error";            
            messInfo34_Text = "Base Pair Code column set error";            
            messInfo35_Text = "Base Pair Name column set error";            
            messInfo36_Text = "Formula Code column set error";            
            messInfo37_Text = "Formula Name column set error";            
            messInfo38_Text = "Formula Date column set error";            
            messInfo39_Text = "Can Volume column set error";            
            messInfo40_Text = "Can Actual Volume column set error";            
            messInfo41_Text = "First Format :Colorant column set error";            
            messInfo42_Text = "Second Format :Colorant column set error";            
            messInfo43_Text = "Third Format: Colorant column set error";            
            messInfo44_Text = "RGB column set error";            
            messInfo45_Text = "Error when adding new column in formula";            
            messInfo46_Text = "Error when restructuring formula form";            
            messInfo47_Text = "List Format Error";            
            messInfo48_Text = "Check formula colorant information";            
            messInfo49_Text = "Deal with prefilled form";            
            messInfo50_Text = "Check formula";            
            messInfo51_Text = "Formula data too large, please await";            
            messInfo52_Text = "Error when checking formula date";            
            messInfo53_Text = "Check base information";            
            messInfo54_Text = "Check the consistency of prefilled data and formula data";            
            messInfo55_Text = "Check if colorant in formula exist and colorant amount is a digit";            
            messInfo56_Text = "Formula Repeated";            
            messInfo57_Text = "Error when check formula repeated";            
            messInfo58_Text = "One Formula code has many Formula names";            
            messInfo59_Text = "Error when check color card number in formula";            
            messInfo60_Text = "One system code has many system names";            
            messInfo61_Text = "One system name has many system codes";            
            messInfo62_Text = "One product code has many product names";            
            messInfo63_Text = "One product name has many product codes";            
            messInfo64_Text = "One base paint code has many base paint names";            
            messInfo65_Text = "One base paint name has many base paint codes";            
            messInfo66_Text = "Error when checking system , product and base paint info";            
            messInfo67_Text = "Prifilled can product name does not exist in formula form";            
            messInfo68_Text = "Prifilled can base paint doesn’t exist in formula form";            
            messInfo69_Text = "Unit info not exist.please add unit info";            
            messInfo70_Text = "In the PrefillCans info List,has can unit for empty item";            
            messInfo71_Text = "Error when checking prefilled can information";            
            messInfo72_Text = "There’re non-number items in colorant density and price";            
            messInfo73_Text = "There’re non-number items in bas paint density, can volume, actual can volume, price and extra fees of prefilled can info";            
            messInfo74_Text = "Please check if there are two same colorant codes in colorant form";            
            messInfo75_Text = "Error when check colorant list";            
            messInfo76_Text = "Colorant doesn’t exist in colorant list";            
            messInfo77_Text = "Extracting unit form";            
            messInfo78_Text = "Error when extracting unit form";            
            messInfo79_Text = "Extracting system information";            
            messInfo80_Text = "Extracting product form";            
            messInfo81_Text = "Extracting base paint form";            
            messInfo82_Text = "Extracting formula code form";            
            messInfo83_Text = "Extracting can form";            
            messInfo84_Text = "Extracting prefilled information form";            
            messInfo85_Text = "Extracting base information form";            
            messInfo86_Text = "Dealing with colorant form and prefilled form";            
            messInfo87_Text = "Starting combining base information form";            
            messInfo88_Text = "Error when extracting base form";            
            messInfo89_Text = "Colorant volume is not number";            
            messInfo90_Text = "There are two same colorants in formula";            
            messInfo91_Text = "Colorant is excluded in formula";            
            messInfo92_Text = "Colorant must exist in formula";            
            messInfo93_Text = "Error in formula date format";                   
            messInfo94_Text = "Hint Info";            
            messInfo95_Text = "Read Formula sheet";            
            messInfo96_Text = "Read Prefill-info sheet";            
            messInfo97_Text = "Read Unit sheet";            
            messInfo98_Text = "Read System sheet";            
            messInfo99_Text = "Read Product sheet";            
            messInfo100_Text = "Read Colorant sheet";            
            messInfo101_Text = "Read Base sheet";
            messInfo102_Text = "Read Formula sheet error";
            messInfo103_Text = "Read Prefill-can sheet error";
            messInfo104_Text = "Read Unit sheet error";
            messInfo105_Text = "Read Can sheet error";
            messInfo106_Text = "ead System sheet error";
            messInfo107_Text = "Read Product sheet error";
            messInfo108_Text = "Read Colorant sheet error";
            messInfo109_Text = "Read Base sheet error";
            messInfo110_Text = "Read Base-paint sheet error";
            messInfo111_Text = "Read Prefill-info sheet error";
            // Messages 108 and 112 share the same default text but use separate keys, so each can
            // receive its own translation.
            messInfo112_Text = "Read Colorant sheet error";
            messInfo113_Text = "Upbuild view erro";

            messInfo114_Text = "Read Can sheet";

            messInfo115_Text = "Colorant info list";

            messInfo116_Text = "Colorant code has many colorant names";

            messInfo117_Text = "Colorant name has many colorant codes";

            messInfo118_Text = "Error when checking colorant code and colorant name";

            messInfo119_Text = "PrefillCans info list";

            messInfo120_Text = "Error when checking product column";

            messInfo121_Text = "Error when checking basepair column";

            messInfo122_Text = "Formula list";

            messInfo123_Text = "not exist in the prefillcans info list";

            messInfo124_Text = "Error when checking product and basepair columns";
            
            // Created after the defaults are in place. If this constructor call throws, the
            // half-built object is discarded and Instance() propagates the exception. The three
            // arguments are passed as given; the folder path is the one built above.
            lan = new LanguageManager(sPath, "Periphery", "Units");
        }
       
        /// <summary>
        /// Reloads every message for the current languageID. It first points lan at the current ID
        /// and this class's scope, then resolves the 124 keys in numeric order, each writing
        /// straight into its own field. It has no error handling of its own: an exception stops the
        /// loop where it occurs, and the LanguageID setter swallows it.
        /// </summary>
        private void GetInfoForLanguage()
        {                        
            // Must be assigned before any lookup so that every key below is resolved for the newly
            // stored ID rather than the one used on the previous reload.
            lan.LanguageLocaleID = languageID;           
            // Re-applied on every reload because lan is a long-lived object. Setting it here keeps
            // the lookups scoped to "MainFrameHelp" even if lan's ClassName was changed elsewhere
            // in between.
            lan.ClassName = CLASSNAME;                 
            // Each call passes the field by reference so a found translation replaces it in place.
            // Key N must be paired with field N; pairing a key with the wrong field would silently
            // show one message's text under another message's getter.
            GetValueForLanguage(lan, MESSINFO1_TEXT, ref messInfo1_Text);                       
            GetValueForLanguage(lan, MESSINFO2_TEXT, ref messInfo2_Text);                       
            GetValueForLanguage(lan, MESSINFO3_TEXT, ref messInfo3_Text);                       
            GetValueForLanguage(lan, MESSINFO4_TEXT, ref messInfo4_Text);                       
            GetValueForLanguage(lan, MESSINFO5_TEXT, ref messInfo5_Text);                       
            GetValueForLanguage(lan, MESSINFO6_TEXT, ref messInfo6_Text);                       
            GetValueForLanguage(lan, MESSINFO7_TEXT, ref messInfo7_Text);                       
            GetValueForLanguage(lan, MESSINFO8_TEXT, ref messInfo8_Text);                       
            GetValueForLanguage(lan, MESSINFO9_TEXT, ref messInfo9_Text);                       
            GetValueForLanguage(lan, MESSINFO10_TEXT, ref messInfo10_Text);                       
            GetValueForLanguage(lan, MESSINFO11_TEXT, ref messInfo11_Text);                       
            GetValueForLanguage(lan, MESSINFO12_TEXT, ref messInfo12_Text);                       
            GetValueForLanguage(lan, MESSINFO13_TEXT, ref messInfo13_Text);                       
            GetValueForLanguage(lan, MESSINFO14_TEXT, ref messInfo14_Text);                       
            GetValueForLanguage(lan, MESSINFO15_TEXT, ref messInfo15_Text);                       
            GetValueForLanguage(lan, MESSINFO16_TEXT, ref messInfo16_Text);                       
            GetValueForLanguage(lan, MESSINFO17_TEXT, ref messInfo17_Text);                       
            GetValueForLanguage(lan, MESSINFO18_TEXT, ref messInfo18_Text);                       
            GetValueForLanguage(lan, MESSINFO19_TEXT, ref messInfo19_Text);                       
            GetValueForLanguage(lan, MESSINFO20_TEXT, ref messInfo20_Text);                       
            GetValueForLanguage(lan, MESSINFO21_TEXT, ref messInfo21_Text);                       
            GetValueForLanguage(lan, MESSINFO22_TEXT, ref messInfo22_Text);                       
            GetValueForLanguage(lan, MESSINFO23_TEXT, ref messInfo23_Text);                       
            GetValueForLanguage(lan, MESSINFO24_TEXT, ref messInfo24_Text);                       
            GetValueForLanguage(lan, MESSINFO25_TEXT, ref messInfo25_Text);                       
            GetValueForLanguage(lan, MESSINFO26_TEXT, ref messInfo26_Text);                       
            GetValueForLanguage(lan, MESSINFO27_TEXT, ref messInfo27_Text);                       
            GetValueForLanguage(lan, MESSINFO28_TEXT, ref messInfo28_Text);                       
            GetValueForLanguage(lan, MESSINFO29_TEXT, ref messInfo29_Text);                       
            GetValueForLanguage(lan, MESSINFO30_TEXT, ref messInfo30_Text);                       
            GetValueForLanguage(lan, MESSINFO31_TEXT, ref messInfo31_Text);                       
            GetValueForLanguage(lan, MESSINFO32_TEXT, ref messInfo32_Text);                       
            GetValueForLanguage(lan, MESSINFO33_TEXT, ref messInfo33_Text);                       
            GetValueForLanguage(lan, MESSINFO34_TEXT, ref messInfo34_Text);                       
            GetValueForLanguage(lan, MESSINFO35_TEXT, ref messInfo35_Text);                       
            GetValueForLanguage(lan, MESSINFO36_TEXT, ref messInfo36_Text);                       
            GetValueForLanguage(lan, MESSINFO37_TEXT, ref messInfo37_Text);                       
            GetValueForLanguage(lan, MESSINFO38_TEXT, ref messInfo38_Text);                       
            GetValueForLanguage(lan, MESSINFO39_TEXT, ref messInfo39_Text);                       
            GetValueForLanguage(lan, MESSINFO40_TEXT, ref messInfo40_Text);                       
            GetValueForLanguage(lan, MESSINFO41_TEXT, ref messInfo41_Text);                       
            GetValueForLanguage(lan, MESSINFO42_TEXT, ref messInfo42_Text);                       
            GetValueForLanguage(lan, MESSINFO43_TEXT, ref messInfo43_Text);                       
            GetValueForLanguage(lan, MESSINFO44_TEXT, ref messInfo44_Text);                       
            GetValueForLanguage(lan, MESSINFO45_TEXT, ref messInfo45_Text);                       
            GetValueForLanguage(lan, MESSINFO46_TEXT, ref messInfo46_Text);                       
            GetValueForLanguage(lan, MESSINFO47_TEXT, ref messInfo47_Text);                       
            GetValueForLanguage(lan, MESSINFO48_TEXT, ref messInfo48_Text);                       
            GetValueForLanguage(lan, MESSINFO49_TEXT, ref messInfo49_Text);                       
            GetValueForLanguage(lan, MESSINFO50_TEXT, ref messInfo50_Text);                       
            GetValueForLanguage(lan, MESSINFO51_TEXT, ref messInfo51_Text);                       
            GetValueForLanguage(lan, MESSINFO52_TEXT, ref messInfo52_Text);                       
            GetValueForLanguage(lan, MESSINFO53_TEXT, ref messInfo53_Text);                       
            GetValueForLanguage(lan, MESSINFO54_TEXT, ref messInfo54_Text);                       
            GetValueForLanguage(lan, MESSINFO55_TEXT, ref messInfo55_Text);                       
            GetValueForLanguage(lan, MESSINFO56_TEXT, ref messInfo56_Text);                       
            GetValueForLanguage(lan, MESSINFO57_TEXT, ref messInfo57_Text);                       
            GetValueForLanguage(lan, MESSINFO58_TEXT, ref messInfo58_Text);                       
            GetValueForLanguage(lan, MESSINFO59_TEXT, ref messInfo59_Text);                       
            GetValueForLanguage(lan, MESSINFO60_TEXT, ref messInfo60_Text);                       
            GetValueForLanguage(lan, MESSINFO61_TEXT, ref messInfo61_Text);                       
            GetValueForLanguage(lan, MESSINFO62_TEXT, ref messInfo62_Text);                       
            GetValueForLanguage(lan, MESSINFO63_TEXT, ref messInfo63_Text);                       
            GetValueForLanguage(lan, MESSINFO64_TEXT, ref messInfo64_Text);                       
            GetValueForLanguage(lan, MESSINFO65_TEXT, ref messInfo65_Text);                       
            GetValueForLanguage(lan, MESSINFO66_TEXT, ref messInfo66_Text);                       
            GetValueForLanguage(lan, MESSINFO67_TEXT, ref messInfo67_Text);                       
            GetValueForLanguage(lan, MESSINFO68_TEXT, ref messInfo68_Text);                       
            GetValueForLanguage(lan, MESSINFO69_TEXT, ref messInfo69_Text);                       
            GetValueForLanguage(lan, MESSINFO70_TEXT, ref messInfo70_Text);                       
            GetValueForLanguage(lan, MESSINFO71_TEXT, ref messInfo71_Text);                       
            GetValueForLanguage(lan, MESSINFO72_TEXT, ref messInfo72_Text);                       
            GetValueForLanguage(lan, MESSINFO73_TEXT, ref messInfo73_Text);                       
            GetValueForLanguage(lan, MESSINFO74_TEXT, ref messInfo74_Text);                       
            GetValueForLanguage(lan, MESSINFO75_TEXT, ref messInfo75_Text);                       
            GetValueForLanguage(lan, MESSINFO76_TEXT, ref messInfo76_Text);                       
            GetValueForLanguage(lan, MESSINFO77_TEXT, ref messInfo77_Text);                       
            GetValueForLanguage(lan, MESSINFO78_TEXT, ref messInfo78_Text);                       
            GetValueForLanguage(lan, MESSINFO79_TEXT, ref messInfo79_Text);                       
            GetValueForLanguage(lan, MESSINFO80_TEXT, ref messInfo80_Text);                       
            GetValueForLanguage(lan, MESSINFO81_TEXT, ref messInfo81_Text);                       
            GetValueForLanguage(lan, MESSINFO82_TEXT, ref messInfo82_Text);                       
            GetValueForLanguage(lan, MESSINFO83_TEXT, ref messInfo83_Text);                       
            GetValueForLanguage(lan, MESSINFO84_TEXT, ref messInfo84_Text);                       
            GetValueForLanguage(lan, MESSINFO85_TEXT, ref messInfo85_Text);                       
            GetValueForLanguage(lan, MESSINFO86_TEXT, ref messInfo86_Text);                       
            GetValueForLanguage(lan, MESSINFO87_TEXT, ref messInfo87_Text);                       
            GetValueForLanguage(lan, MESSINFO88_TEXT, ref messInfo88_Text);                       
            GetValueForLanguage(lan, MESSINFO89_TEXT, ref messInfo89_Text);                       
            GetValueForLanguage(lan, MESSINFO90_TEXT, ref messInfo90_Text);                       
            GetValueForLanguage(lan, MESSINFO91_TEXT, ref messInfo91_Text);                       
            GetValueForLanguage(lan, MESSINFO92_TEXT, ref messInfo92_Text);                       
            GetValueForLanguage(lan, MESSINFO93_TEXT, ref messInfo93_Text);                       
            GetValueForLanguage(lan, MESSINFO94_TEXT, ref messInfo94_Text);                       
            GetValueForLanguage(lan, MESSINFO95_TEXT, ref messInfo95_Text);                       
            GetValueForLanguage(lan, MESSINFO96_TEXT, ref messInfo96_Text);                       
            GetValueForLanguage(lan, MESSINFO97_TEXT, ref messInfo97_Text);                       
            GetValueForLanguage(lan, MESSINFO98_TEXT, ref messInfo98_Text);                       
            GetValueForLanguage(lan, MESSINFO99_TEXT, ref messInfo99_Text);                       
            GetValueForLanguage(lan, MESSINFO100_TEXT, ref messInfo100_Text);                       
            GetValueForLanguage(lan, MESSINFO101_TEXT, ref messInfo101_Text);                       
            GetValueForLanguage(lan, MESSINFO102_TEXT, ref messInfo102_Text);                       
            GetValueForLanguage(lan, MESSINFO103_TEXT, ref messInfo103_Text);                       
            GetValueForLanguage(lan, MESSINFO104_TEXT, ref messInfo104_Text);                       
            GetValueForLanguage(lan, MESSINFO105_TEXT, ref messInfo105_Text);                       
            GetValueForLanguage(lan, MESSINFO106_TEXT, ref messInfo106_Text);                       
            GetValueForLanguage(lan, MESSINFO107_TEXT, ref messInfo107_Text);                       
            GetValueForLanguage(lan, MESSINFO108_TEXT, ref messInfo108_Text);                       
            GetValueForLanguage(lan, MESSINFO109_TEXT, ref messInfo109_Text);                       
            GetValueForLanguage(lan, MESSINFO110_TEXT, ref messInfo110_Text);                       
            GetValueForLanguage(lan, MESSINFO111_TEXT, ref messInfo111_Text);                       
            GetValueForLanguage(lan, MESSINFO112_TEXT, ref messInfo112_Text);                       
            GetValueForLanguage(lan, MESSINFO113_TEXT, ref messInfo113_Text);


            // Messages 114 to 124 follow the same pairing as the calls above, continuing in
            // numeric order after 113.
            GetValueForLanguage(lan, MESSINFO114_TEXT, ref messInfo114_Text);

            GetValueForLanguage(lan, MESSINFO115_TEXT, ref messInfo115_Text);

            GetValueForLanguage(lan, MESSINFO116_TEXT, ref messInfo116_Text);

            GetValueForLanguage(lan, MESSINFO117_TEXT, ref messInfo117_Text);

            GetValueForLanguage(lan, MESSINFO118_TEXT, ref messInfo118_Text);

            GetValueForLanguage(lan, MESSINFO119_TEXT, ref messInfo119_Text);

            GetValueForLanguage(lan, MESSINFO120_TEXT, ref messInfo120_Text);

            GetValueForLanguage(lan, MESSINFO121_TEXT, ref messInfo121_Text);

            GetValueForLanguage(lan, MESSINFO122_TEXT, ref messInfo122_Text);

            GetValueForLanguage(lan, MESSINFO123_TEXT, ref messInfo123_Text);

            // Final lookup. Reaching this line without an exception means every message has been
            // given the chance to update for the current ID.
            GetValueForLanguage(lan, MESSINFO124_TEXT, ref messInfo124_Text);

        }    
              
        /// <summary>
        /// Resolves one key and writes the result into the caller's field only when a translation
        /// is returned. A null result leaves the field untouched, which is how a missing
        /// translation falls back to the current text. The lan parameter shadows the field of the
        /// same name but refers to the same object when called from GetInfoForLanguage.
        /// </summary>
        private void GetValueForLanguage(LanguageManager lan, string key, ref string value)
        {         
            // Only the key is passed in; the language ID and scope come from lan's properties,
            // which the caller set beforehand.
            string temp = lan.TranslateClassName(key);           
            // Null means no text for this key, so the existing value is kept. Any non-null result,
            // including an empty one, replaces the field.
            if (temp != null)            
            { 
                // Writes through the ref parameter, so the class field itself changes and the
                // matching getter returns the new text on its next read.
                value = temp;
            }            
            
        }    
    }
}

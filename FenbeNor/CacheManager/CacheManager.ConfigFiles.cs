/*
 * Saves and loads the static CacheManager state as XML files with XmlSerializer, each Save/Load
 * pair tying one static field to one file. The XML loaders skip a missing file and leave their
 * field as it was. Errors are handled in three ways: swallowed silently, logged, or logged and
 * rethrown as a generic Exception with a fixed message. Workspace saves move the old file to a
 * .bck copy while writing and restore it if the write fails. Several methods build the serializer
 * from a field's current runtime type, so that field must already hold an instance before it is
 * loaded or saved. The shortcut methods work as a group: GetShortcutsDBBinding fills
 * m_ShortcutList and the key dictionary, SaveShortcutDB writes the list to the active workspace,
 * and CheckShortcutExists searches the loaded list.
 */
using System;
using System.ComponentModel;
using System.IO;
using System.Text;
using FenbeNor.ObjectFactory.DB_Layers;
using Dapfor.Net.Data;
using System.Windows.Forms;
using FenbeNor.ObjectFactory;
using System.Xml.Serialization;
using FenbeNor.Utilities;
using System.Data;


namespace FenbeNor.CacheManager
{
public static partial class CacheManager
{

        /// <summary>
        /// Writes m_ServerConfig to FileName, truncating any existing file through FileMode.Create,
        /// then rebuilds the four data bindings on the in-memory object; any exception, from
        /// opening the file to the binding calls, is swallowed with no log, so the caller cannot
        /// tell whether the file was written.
        /// </summary>
        public static void SaveServerConfigMasterDB(string FileName)
        {
            try
            {
              
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ServerConfigMaster));
                                // FileShare.Read lets other code open the file for reading while
                                // it is being written but not for writing.
                                System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                                StreamWriter writer = new StreamWriter(file);
                                serializer.Serialize(writer, m_ServerConfig);
                                writer.Close();
                                // The bindings are regenerated only after a successful write,
                                // because an exception in Serialize jumps straight to the catch.
                                if (m_ServerConfig != null)
                                {
                                    m_ServerConfig.GenerateDataBinding();
                                    m_ServerConfig.GenerateProxyDataBinding();
                                    m_ServerConfig.GenerateMtasDataBinding();
                                    m_ServerConfig.GenerateMTASStreamDataBinding();

                                }
                
            }
            catch
            {
            }
        }


        /// <summary>
        /// Replaces m_ServerConfig with the contents of FileName and regenerates its bindings. A
        /// missing file leaves the current object and its bindings unchanged, and a read or parse
        /// error is swallowed without a log, also leaving the field as it was because the
        /// assignment never runs.
        /// </summary>
        public static void LoadServerConfigMasterDB(string FileName)
        {
            try
            {
                

                                if (File.Exists(FileName))
                                {
                                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ServerConfigMaster));


                                    TextReader reader = new StreamReader(FileName);
                                    m_ServerConfig = serializer.Deserialize(reader) as FenbeNor.ObjectFactory.DB_Layers.ServerConfigMaster;
                                    reader.Close();
                                    if (m_ServerConfig != null)
                                    {
                                        m_ServerConfig.GenerateDataBinding();
                                        m_ServerConfig.GenerateProxyDataBinding();
                                        m_ServerConfig.GenerateMtasDataBinding();
                                        m_ServerConfig.GenerateMTASStreamDataBinding();
                                    }
                                    // The information entry is written only when the file existed;
                                    // a missing file produces no log at all.
                                    Log4FenbeNor.LogInformation("LoadServerConfigMasterDB...Deserialize");
                                }
                 
            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes m_UIParentsDB to FileName, truncating any existing file; failures are swallowed
        /// silently, unlike LoadUIMasterDB, which reports them.
        /// </summary>
        public static void SaveUIMasterDB(string FileName)
        {
            try
            {
               
                                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UIParentMaster));
                                System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                                StreamWriter writer = new StreamWriter(file);
                                serializer.Serialize(writer, m_UIParentsDB);
                                writer.Close();
               
            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads m_UIParentsDB from FileName when it exists. On any error the full exception is
        /// logged and a new Exception with a fixed message is thrown without the original as inner
        /// exception, so callers see only that message and must look in the log for the cause.
        /// </summary>
        public static void LoadUIMasterDB(string FileName)
        {
            try
            {
               

                                if (File.Exists(FileName))
                                {
                                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(UIParentMaster));


                                    TextReader reader = new StreamReader(FileName);
                                    m_UIParentsDB = serializer.Deserialize(reader) as UIParentMaster;
                                    reader.Close();
                                    Log4FenbeNor.LogInformation("LoadUIMasterDB Completed...Deserialize");
                                }
                

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process UIMasterDB,  Adaptor Constructor");
            }
        }
        /// <summary>
        /// Saves _workspacesManager with a rollback. The old file is moved to a .bck file of the
        /// same name, a new file is written, and on any error the partial file is deleted and the
        /// backup copied back. The finally block deletes the backup on both paths, so after a
        /// successful save the previous version is gone. Errors are logged, not rethrown.
        /// </summary>
        public static void SaveWorkspace(string FileName)
        {
            // ChangeExtension replaces only the last extension: "a.b.xml" gives "a.b.bck", and a
            // name with no extension just gets ".bck" appended.
            string destinationPath = Path.ChangeExtension(FileName, ".bck");
            
            FileStream stream = null;
            try
            {
                if (File.Exists(FileName))
                {
                    // A leftover backup from an earlier call is removed first because File.Move
                    // throws when the destination already exists.
                    if (File.Exists(destinationPath))
                    {
                        File.Delete(destinationPath);
                    }
                    // Moving rather than copying means FileName no longer exists, so the
                    // OpenOrCreate below starts from an empty file and no old bytes remain after
                    // the new content.
                    File.Move(FileName, destinationPath);
                }
                // A missing folder is created so a first save into a new workspace folder
                // succeeds; a bare file name gives an empty directory string and is skipped.
                var save = Path.GetDirectoryName(FileName).ToString();
                if (!string.IsNullOrEmpty(save) && !Directory.Exists(save))
                {
                    Directory.CreateDirectory(save);
                }
                // The serializer comes from the runtime type of _workspacesManager, so the field
                // must hold an instance; a null value throws here, after the old file has already
                // been moved, and the catch restores it.
                XmlSerializer serializer = new XmlSerializer(_workspacesManager.GetType());
                // The using block disposes the stream on exit as well; the explicit Flush, Close
                // and Dispose inside it finish the write before the block ends.
                using (stream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    serializer.Serialize(stream, _workspacesManager);
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Wrong Condition So Simple Recover
                if (File.Exists(FileName))
                {
                    // Deleting the half-written file first means that when no backup exists, as on
                    // a first save, the failed save leaves no file rather than a broken one.
                    File.Delete(FileName);
                }
                if (File.Exists(destinationPath))
                {
                    // Copy with overwrite, not Move, leaves the .bck in place; the finally block
                    // then deletes it, so the restored FileName is the only copy left.
                    File.Copy(destinationPath, FileName, true);
                }
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                // This also runs after a successful save, so the previous version kept in .bck is
                // discarded once the new file is complete.
                if (File.Exists(destinationPath))
                {
                    File.Delete(destinationPath);
                }
            }
        }
        /// <summary>
        /// Replaces _workspacesManager with the contents of FileName and does nothing when the file
        /// is missing. As in the save, the serializer comes from the field's current runtime type,
        /// so a null field or an unreadable file ends in a logged exception while the field keeps
        /// its old value.
        /// </summary>
        public static void LoadWorkspace(string FileName)
        {
            FileStream stream = null;
            try
            {
                if (!File.Exists(FileName))
                {
                    return;
                }

                XmlSerializer serializer = new XmlSerializer(_workspacesManager.GetType());
                using (stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    // The stored shape is an outer string key that maps to an inner dictionary of
                    // WorkspaceManager objects, also keyed by string.
                    _workspacesManager = (SerializableDictionary<string, SerializableDictionary<string, WorkspaceManager>>)serializer.Deserialize(stream);
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Uses the same backup-and-restore save as the parameterless overload but writes the given
        /// WidgetManager instead of a cached field. A null ObjItems fails at GetType after the
        /// existing file has been moved to .bck, so the catch puts the old file back and only a log
        /// entry shows the failure.
        /// </summary>
        public static void SaveWorkspace(string FileName, WidgetManager ObjItems)
        {
            string destinationPath = Path.ChangeExtension(FileName, ".bck");
           
            FileStream stream = null;
            try
            {
                if (File.Exists(FileName))
                {
                    if (File.Exists(destinationPath))
                    {
                        File.Delete(destinationPath);
                    }
                    File.Move(FileName, destinationPath);
                }
                var save = Path.GetDirectoryName(FileName).ToString();
                if (!string.IsNullOrEmpty(save) && !Directory.Exists(save))
                {
                    Directory.CreateDirectory(save);
                }
                XmlSerializer serializer = new XmlSerializer(ObjItems.GetType());
                using (stream = new FileStream(FileName, FileMode.OpenOrCreate, FileAccess.Write))
                {
                    serializer.Serialize(stream, ObjItems);
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                }
            }
            catch (Exception ex)
            {
                // Wrong Condition So Simple Recover
                if (File.Exists(FileName))
                {
                    File.Delete(FileName);
                }
                if (File.Exists(destinationPath))
                {
                    File.Copy(destinationPath, FileName, true);
                }
                Log4FenbeNor.LogError(ex.ToString());
            }
            finally
            {
                if (File.Exists(destinationPath))
                {
                    File.Delete(destinationPath);
                }
            }
        }
        /// <summary>
        /// Reads a WidgetManager from FileName and returns it without storing it anywhere. The
        /// result is null when the file is missing or when opening or parsing fails (the error is
        /// logged), so callers must check for null.
        /// </summary>
        public static WidgetManager LoadWidgetManagerFile(string FileName)
        {
            FileStream stream = null;
            WidgetManager m_WidgetsTemp = null;
            try
            {
                if (!File.Exists(FileName))
                {
                    return m_WidgetsTemp;
                }

                XmlSerializer serializer = new XmlSerializer(typeof(WidgetManager));
                using (stream = new FileStream(FileName, FileMode.Open, FileAccess.Read, FileShare.Read))
                {
                    m_WidgetsTemp = (WidgetManager)serializer.Deserialize(stream);
                    stream.Flush();
                    stream.Close();
                    stream.Dispose();
                }
                return m_WidgetsTemp;

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                return m_WidgetsTemp;
            }
        }
        /// <summary>
        /// Writes m_ColorTemplate to FileName, truncating any existing file, then copies the
        /// selection text and background colors read through ColorTemplate into the grid selection
        /// settings. An exception anywhere, including in Serialize, skips that copy and is
        /// swallowed without a log.
        /// </summary>
        public static void SaveColorTemplate(string FileName)
        {
            try
            { 

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ColorTemplate));

                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                   
                        serializer.Serialize(writer, m_ColorTemplate);
                        // Closing the StreamWriter also closes the FileStream it wraps, so the
                        // Dispose calls from the two using statements find both already closed.
                        writer.Close();
                 
                    
                }

                // The grid selection settings take their values from ColorTemplate after every
                // successful save as well as after every load.
                ApplicationSettings.ColorSettings.GridSelectionTextColor = ColorTemplate.ColorBookSelectionText;
                ApplicationSettings.ColorSettings.GridSelectionColor = ColorTemplate.ColorBookSelectionBG;
            }
            catch
            { }
        }

        /// <summary>
        /// Replaces m_ColorTemplate from FileName and then pushes its two selection colors into the
        /// grid settings. A missing file changes nothing, and any error is swallowed, which also
        /// skips the color update.
        /// </summary>
        public static void LoadColorTemplate(string FileName)
        {   
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ColorTemplate));
                    
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_ColorTemplate = serializer.Deserialize(reader) as FenbeNor.ObjectFactory.DB_Layers.ColorTemplate;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadColorTemplate...Deserialize");
                    }
                    // Runs after the reader has been disposed and only when the file existed and
                    // parsed without error.
                    ApplicationSettings.ColorSettings.GridSelectionTextColor = ColorTemplate.ColorBookSelectionText;
                    ApplicationSettings.ColorSettings.GridSelectionColor = ColorTemplate.ColorBookSelectionBG;
                }
            }
            catch
            {

            }
        }
        /// <summary>
        /// Replaces m_PriceGraphConfig from FileName if the file is present; errors are swallowed
        /// with no log, leaving the previous value.
        /// </summary>
        public static void LoadPriceGraphConfigDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.TxPriceGraph));
                    
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_PriceGraphConfig = serializer.Deserialize(reader) as FenbeNor.ObjectFactory.DB_Layers.TxPriceGraph;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadPriceGraphConfigDB...Deserialize");
                    }
                }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Writes m_PriceGraphConfig to FileName, truncating the old file. Unlike the ticker saves,
        /// it does not create a missing folder, so a path into a nonexistent folder throws and the
        /// empty catch hides it.
        /// </summary>
        public static void SavePriceGraphConfigDB(string FileName)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.TxPriceGraph));
                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                   
                        serializer.Serialize(writer, m_PriceGraphConfig);
                        writer.Close();

                    
                }

            }
            catch
            {
            }
        }

        /// <summary>
        /// Writes m_XtraTickerConfig to FileName, creating the parent folder first; any error is
        /// swallowed.
        /// </summary>
        public static void SaveXtraTickerConfigDB(string FileName)
        {
            try
            {
                // For a bare file name GetDirectoryName returns an empty string, and the
                // IsNullOrEmpty check keeps CreateDirectory from being called with it.
                var save = System.IO.Path.GetDirectoryName(FileName).ToString();
                if (!string.IsNullOrEmpty(save) && !System.IO.Directory.Exists(save))
                {
                    System.IO.Directory.CreateDirectory(save);
                }

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.XtraTickerPreference));

                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                    
                        serializer.Serialize(writer, m_XtraTickerConfig);
                        writer.Close();
                    
                }

            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces m_XtraTickerConfig from FileName if the file is present. On failure it logs the
        /// exception and throws a generic Exception with a fixed message, as LoadUIMasterDB does.
        /// </summary>
        public static void LoadXtraTickerConfigDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.XtraTickerPreference));
                    
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_XtraTickerConfig = serializer.Deserialize(reader) as FenbeNor.ObjectFactory.DB_Layers.XtraTickerPreference;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadXtraTickerConfigDBPath...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process XtraTickerConfigDB,  Adaptor Constructor");
            }
        }
        /// <summary>
        /// Writes m_TickerTapeConfig to FileName, creating the folder if needed; errors are
        /// swallowed.
        /// </summary>
        public static void SaveTickerTapeConfigDB(string FileName)
        {
            try
            {

                var save = System.IO.Path.GetDirectoryName(FileName).ToString();
                if (!string.IsNullOrEmpty(save) && !System.IO.Directory.Exists(save))
                {
                    System.IO.Directory.CreateDirectory(save);
                }

                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.TickerTapePreference));

                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                    
                        serializer.Serialize(writer, m_TickerTapeConfig);
                        writer.Close();
                   
                }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Loads m_TickerTapeConfig; unlike LoadXtraTickerConfigDB, errors here are swallowed with
        /// no log and no rethrow.
        /// </summary>
        public static void LoadTickerTapeConfigDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.TickerTapePreference));
                   
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_TickerTapeConfig = serializer.Deserialize(reader) as FenbeNor.ObjectFactory.DB_Layers.TickerTapePreference;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadTickerTapeConfigDBPath...Deserialize");
                    }
                }
            }
            catch
            {
            }
        }
       
        /// <summary>
        /// Writes NormalTickerSymbolList as a BindingList of TickerSymbolList. The rolling list
        /// uses the same serializer type, so the two files share one XML shape. No missing folder
        /// is created here.
        /// </summary>
        public static void SaveTickerSymbolListDB(string FileName)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>));

                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                    
                        serializer.Serialize(writer, NormalTickerSymbolList);
                        writer.Close();
                    
                }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Replaces NormalTickerSymbolList when the file exists; assignment swaps the list
        /// instance, so code that kept a reference to the previous list does not see the new items.
        /// Errors are swallowed.
        /// </summary>
        public static void LoadTickerSymbolListDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>));
                   
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        NormalTickerSymbolList = serializer.Deserialize(reader) as System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadTickerSymbolListDBPath...Deserialize");
                    }
                }
            }
            catch
            {
            }
        }
        /// <summary>
        /// Works like SaveTickerSymbolListDB but writes RollingTickerSymbolList; errors are
        /// swallowed.
        /// </summary>
        public static void SaveRollingTickerSymbolListDB(string FileName)
        {
            try
            {
                System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>));

                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write, 
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                    
                        serializer.Serialize(writer, RollingTickerSymbolList);
                        writer.Close();
                   
                }


            }
            catch
            {
            }
        }
        /// <summary>
        /// Works like LoadTickerSymbolListDB but replaces RollingTickerSymbolList, with the same
        /// instance swap and silent error handling.
        /// </summary>
        public static void LoadRollingTickerSymbolListDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(typeof(System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>));
                    
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        RollingTickerSymbolList = serializer.Deserialize(reader) as System.ComponentModel.BindingList<FenbeNor.ObjectFactory.TickerSymbolList>;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadRollingTickerSymbolListDBPath...Deserialize");
                    }
                }
            }
            catch
            {
            }
        }
      
        /// <summary>
        /// Writes m_WebPageURL with a serializer built from the field's runtime type, so a null
        /// field makes GetType throw and the save is skipped without any log.
        /// </summary>
        public static void SaveWebPageURLDB(string FileName)
        {
            try
            {
                XmlSerializer serializer = new XmlSerializer(m_WebPageURL.GetType());
                using (System.IO.FileStream file = new System.IO.FileStream(FileName, System.IO.FileMode.Create, System.IO.FileAccess.Write,
                System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                   
                        serializer.Serialize(writer, m_WebPageURL);
                        writer.Close();
                   
                }
            }
            catch
            {
            }
        }

        /// <summary>
        /// Loads m_WebPageURL from FileName. The serializer comes from the current value, so the
        /// field must be non-null beforehand, and the result is cast to a dictionary of WebURL by
        /// string key. Failures are logged and rethrown as a generic Exception.
        /// </summary>
        public static void LoadWebPageURLDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(m_WebPageURL.GetType());
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_WebPageURL = (SerializableDictionary<string, WebURL>)serializer.Deserialize(reader);
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadWebPageURLDB...Deserialize");
                    }

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process WebPageURLDB,  Adaptor Constructor");
            }
        }
        
        /// <summary>
        /// Reads SEBIRegistratonInfo from the fixed file CFG\DataSource\SEBIRegInfo.xml under the
        /// application folder. The path cannot be changed by the caller, a missing file leaves the
        /// list as is, and errors are only logged.
        /// </summary>
        public static void LoadSEBIRegistratonInfo()
        {
            try
            {
                

                // Application.StartupPath has no trailing separator, hence the leading backslash
                // in the appended part.
                string sbibInfoFilePath = Application.StartupPath + "\\CFG\\DataSource\\SEBIRegInfo.xml";
                if (File.Exists(sbibInfoFilePath))
                {
                    // The serializer is built from the field's current runtime type, so
                    // SEBIRegistratonInfo must be non-null before loading.
                    XmlSerializer serializer = new XmlSerializer(SEBIRegistratonInfo.GetType());
                    using (TextReader reader = new StreamReader(sbibInfoFilePath))
                    {
                        SEBIRegistratonInfo = serializer.Deserialize(reader) as BindingList<FenbeNor.ObjectFactory.DB_Layers.SEBIRegistratonInfo>;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadSEBIRegistratonInfo Completed...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
               
            }
        }
        /// <summary>
        /// Writes SEBIRegistratonInfo back to the same fixed file that LoadSEBIRegistratonInfo
        /// reads, creating CFG\DataSource if it is missing; errors are logged.
        /// </summary>
        public static void SaveSEBIRegistratonInfo()
        {
            string strSEBIInfoPath = Application.StartupPath + "\\CFG\\DataSource\\SEBIRegInfo.xml";
            try
            {
                var save = System.IO.Path.GetDirectoryName(strSEBIInfoPath).ToString();
                if (!string.IsNullOrEmpty(save) && !System.IO.Directory.Exists(save))
                {
                    System.IO.Directory.CreateDirectory(save);
                }

                XmlSerializer serializer = new XmlSerializer(SEBIRegistratonInfo.GetType());
                using (System.IO.FileStream file = new System.IO.FileStream(strSEBIInfoPath, System.IO.FileMode.Create, System.IO.FileAccess.Write,
                  System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                   
                        serializer.Serialize(writer, SEBIRegistratonInfo);
                        writer.Close();
                    
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Fills SmallIcons, the images of the screens' context menus, from
        /// CFG\Resources\MenuSmallIcons (NOOFICONS, then keys "_0000" + n) in the layout of the
        /// ribbon's images, the first icon at index 0 and 1, so an ImageIndex of MenuMaster.xml
        /// picks the same icon in both. Errors are logged only.
        /// </summary>
        public static void LoadSmallIcons()
        {
            try
            {
                FenbeNor.ResourceManager.Manager iconManager = new FenbeNor.ResourceManager.Manager();
                iconManager.ResourceManager(FenbeNor.ResourceManager.ResourceTypes.FileSystem, AppConstants.MENUSMALLICONS, "en-US", Application.StartupPath + "\\CFG\\Resources\\");
                // int.Parse throws on a missing or non-numeric NOOFICONS value; the exception is
                // logged and the image list is left untouched because Clear has not run yet.
                int count = int.Parse(iconManager.GetString("NOOFICONS"));
                // Clearing before the loop makes a repeated call rebuild the list instead of
                // appending a second set.
                _smallIcons.Images.Clear();
                // The loop runs count + 1 times and builds keys by appending i + 1: with NOOFICONS
                // = 3 it asks for "_00001" to "_00004", and i = 9 asks for "_000010".
                for (int i = 0; i <= count; i++)
                {
                    System.Drawing.Image image = iconManager.GetObject("_0000" + (i + 1).ToString()) as System.Drawing.Image;
                    // A key with no image yields null and is skipped without leaving a gap, so
                    // every later image moves down one index.
                    if (image != null)
                    {
                        if (i == 0)
                        {
                            _smallIcons.Images.Add(image);
                        }
                        _smallIcons.Images.Add(image);
                    }
                }
                Log4FenbeNor.LogInformation("LoadSmallIcons Completed...");
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }

        /// <summary>
        /// Loads IndexCurrency, a string-to-string dictionary, from
        /// CFG\DataSource\IndexCurrencys.xml under the application folder. The field must be
        /// non-null because the serializer comes from its type, and errors are only logged.
        /// </summary>
        public static void LoadIndexCurrencySymbols()
        {
            try
            {
                string CurrSymPath = Application.StartupPath + "\\CFG\\DataSource\\IndexCurrencys.xml";
                if (File.Exists(CurrSymPath))
                {
                    XmlSerializer serializer = new XmlSerializer(IndexCurrency.GetType());
                    using (TextReader reader = new StreamReader(CurrSymPath))
                    {
                        IndexCurrency = serializer.Deserialize(reader) as SerializableDictionary<string, string>;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadIndexCurrencySymbols Completed...Deserialize");
                    }
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());

            }
        }
        /// <summary>
        /// Writes IndexCurrency to the same fixed file the loader reads, creating the folder first;
        /// errors are logged.
        /// </summary>
        public static void SaveIndexCurrencySymbols()
        {
            string strIndexSYmPath = Application.StartupPath + "\\CFG\\DataSource\\IndexCurrencys.xml";
            try
            {
                var save = System.IO.Path.GetDirectoryName(strIndexSYmPath).ToString();
                if (!string.IsNullOrEmpty(save) && !System.IO.Directory.Exists(save))
                {
                    System.IO.Directory.CreateDirectory(save);
                }

                XmlSerializer serializer = new XmlSerializer(IndexCurrency.GetType());
                using (System.IO.FileStream file = new System.IO.FileStream(strIndexSYmPath, System.IO.FileMode.Create, System.IO.FileAccess.Write,
                  System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {
                    serializer.Serialize(writer, IndexCurrency);
                        writer.Close();
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Writes _applicationSettings to the file that GetActiveUserAppSettingsPath also returns.
        /// The name is joined by plain concatenation, so unless GetActiveWSPath ends with a
        /// separator, the file name is glued onto the last folder name. Errors are logged.
        /// </summary>
        public static void SaveApplicationSettingsDB()
        {
             // This local named Path hides System.IO.Path, which is why the next calls spell out
             // System.IO.Path.
             string Path = GetActiveWSPath + "ApplicationSetings.xml";
             try
            {
                var save = System.IO.Path.GetDirectoryName(Path).ToString();
                if (!string.IsNullOrEmpty(save) && !System.IO.Directory.Exists(save))
                {
                    System.IO.Directory.CreateDirectory(save);
                }

                XmlSerializer serializer = new XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster));
                using (System.IO.FileStream file = new System.IO.FileStream(Path, System.IO.FileMode.Create, System.IO.FileAccess.Write,
                  System.IO.FileShare.Read))

                using (StreamWriter writer = new StreamWriter(file))
                {

                    serializer.Serialize(writer, _applicationSettings);
                    writer.Close();

                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
            }
        }
        /// <summary>
        /// Reads an ApplicationSettingsMaster from FileName and returns it without storing it. A
        /// missing file returns a newly constructed default object rather than null, while a read
        /// error is logged and rethrown as a generic Exception.
        /// </summary>
        public static FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster LoadApplicationSettingsDB(string FileName)
        {
            FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster lApplicationSettings = new FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster();
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(typeof(FenbeNor.ObjectFactory.DB_Layers.ApplicationSettingsMaster));
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        lApplicationSettings =  serializer.Deserialize(reader) as ApplicationSettingsMaster;
                        reader.Close();
                        Log4FenbeNor.LogInformation("LoadApplicationSettingsDB Completed...Deserialize : "+FileName);
                    }
 
                }
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process ApplicationSettingsDB,  Adaptor Constructor");
            }
            return lApplicationSettings;
        }

        /// <summary>
        /// Builds the same workspace path that SaveApplicationSettingsDB writes to.
        /// </summary>
        public static string GetActiveUserAppSettingsPath()
        {
            return GetActiveWSPath + "ApplicationSetings.xml";
        }
        /// <summary>
        /// Gives the default settings file under CFG\DataSource; this path and the workspace one
        /// are both plain file names that LoadApplicationSettingsDB accepts.
        /// </summary>
        public static string GetDefaultAppSettingsPath()
        {
            return Application.StartupPath + "\\CFG\\DataSource\\ApplicationSetings.xml";
        }
        
        /// <summary>
        /// Returns the error codes in FileName as a new list. A missing file or any error yields an
        /// empty list, and nothing is logged.
        /// </summary>
        public static ThreadSafeBindingList<ErrorCode> LoadResponseCodeDB(string FileName)
        {
            ThreadSafeBindingList<ErrorCode> m_REsponseCode = new ThreadSafeBindingList<ErrorCode>();
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(m_REsponseCode.GetType());
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        m_REsponseCode = (ThreadSafeBindingList<ErrorCode>)serializer.Deserialize(reader);
                        reader.Close();
                    }
                }
            }
            catch
            {
            }
            
            return m_REsponseCode;
        }
        /// <summary>
        /// Replaces ExchangeProduct from FileName. The field must be non-null because the
        /// serializer comes from its runtime type, and failures are logged and rethrown as a
        /// generic Exception.
        /// </summary>
        public static void LoadExchangeProductDB(string FileName)
        {
            try
            {
                if (File.Exists(FileName))
                {
                    XmlSerializer serializer = new XmlSerializer(ExchangeProduct.GetType());
                    using (TextReader reader = new StreamReader(FileName))
                    {
                        ExchangeProduct = (ThreadSafeBindingList<ProductMap>)serializer.Deserialize(reader);
                        reader.Close();
                    }
                }

            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(ex.ToString());
                throw new Exception("Error on Process ExchangeProductDB,  Adaptor Constructor");
            }

        }
        /// <summary>
        /// Loads m_ShortcutList from the first existing of three files and, when updateShortcut is
        /// true, rebuilds m_ShortcutDictonary and localizes the menu names. It returns the shared
        /// field itself, so callers edit the cached list directly. Exceptions are swallowed with no
        /// log.
        /// </summary>
        public static ThreadSafeBindingList<FenbeNor.ObjectFactory.DB_Layers.Shortcuts> GetShortcutsDBBinding(bool updateShortcut = false)
        {
            try
            {
                string updatedMenuName = null;
                // Search order: the user file in the active workspace, then the same name in
                // CFG\DataSource, then Shortcuts.xml there. Once SaveShortcutDB has written a
                // workspace file, that file takes precedence over both defaults.
                string path = GetActiveWSPath + ApplicationSettings.ShortcutsUserFile;
                if (!File.Exists(path))
                {
                    path = Application.StartupPath + "\\CFG\\DataSource\\"+ ApplicationSettings.ShortcutsUserFile;
                }
                if(!File.Exists(path))
                {
                    path = Application.StartupPath + "\\CFG\\DataSource\\Shortcuts.xml";
                }

                // If none of the three exists, m_ShortcutList keeps its previous contents and the
                // update below runs on those.
                if (File.Exists(path))
                {
                    Log4FenbeNor.LogInformation(string.Format("Shortcut GetShortcutsDBBinding {0}", path));
                    XmlSerializer serializer = new XmlSerializer(m_ShortcutList.GetType());
                    using (TextReader reader = new StreamReader(path))
                    {
                        m_ShortcutList = (ThreadSafeBindingList<Shortcuts>)serializer.Deserialize(reader);
                        reader.Close();
                    }
                    
                }
                if (updateShortcut)
                {
                    // A fresh dictionary each time means keys no longer in the list disappear too;
                    // it is rebuilt only when updateShortcut is true, so a plain reload leaves the
                    // old dictionary in place.
                    m_ShortcutDictonary = new ThreadSafeDictionary<string, string>();
                    foreach (Shortcuts lShortcuts in m_ShortcutList)
                    {
                        // When LanguageResource has a string for MenuKey, it overwrites MenuName
                        // on the shared list item; a null result keeps the name read from the
                        // file.
                        updatedMenuName = LanguageResource.GetString(lShortcuts.MenuKey);
                        if (updatedMenuName != null)
                        {
                            lShortcuts.MenuName = updatedMenuName;
                        }
                        // For a duplicate MenuKey the first entry wins: two entries keyed "Open"
                        // with "Ctrl+O" then "Ctrl+P" map "Open" to "Ctrl+O", while both stay in
                        // the list.
                        if (!m_ShortcutDictonary.ContainsKey(lShortcuts.MenuKey))
                        {
                            m_ShortcutDictonary.Add(lShortcuts.MenuKey, lShortcuts.Shortcut);
                        }

                    }
                    if (m_ShortcutDictonary.Count > 0)
                    {
                        Log4FenbeNor.LogInformation("Shortcut ... Updated ShortcutDictonary");
                    }
                }
            }
            catch (Exception ex)
            {
                 // The exception text is computed and discarded, so a failure leaves no log and
                 // the method still returns m_ShortcutList as it stands.
                 ex.ToString();
            }

            return m_ShortcutList;
        }

       
                /// <summary>
                /// Writes m_ShortcutList to the user shortcuts file in the active workspace and
                /// never to the CFG\DataSource defaults, which stay as fallbacks. The target path
                /// is logged before the attempt, write errors are swallowed, and a missing
                /// workspace folder is not created.
                /// </summary>
                public static void SaveShortcutDB()
                {
                    string ShrotcutFilePath = GetActiveWSPath + ApplicationSettings.ShortcutsUserFile;
                    Log4FenbeNor.LogInformation(string.Format("Shortcut SaveShortcutDB {0}", ShrotcutFilePath));
                    try
                    {
                        System.Xml.Serialization.XmlSerializer serializer = new System.Xml.Serialization.XmlSerializer(m_ShortcutList.GetType());
                        System.IO.FileStream file = new System.IO.FileStream(ShrotcutFilePath, System.IO.FileMode.Create, System.IO.FileAccess.Write, System.IO.FileShare.Read);
                        StreamWriter writer = new StreamWriter(file);
                        serializer.Serialize(writer, m_ShortcutList);
                        writer.Close();
                    }
                    catch (Exception)
                    {
                    }
                }
                /// <summary>
                /// Returns true when any entry in m_ShortcutList maps to the same
                /// GetShortCutKeyValue result as NewShortcut; null or empty input returns false
                /// without scanning. A null m_ShortcutList makes the foreach throw to the caller.
                /// </summary>
                public static bool CheckShortcutExists(string NewShortcut)
                {
                    if (string.IsNullOrEmpty(NewShortcut))
                    {
                        return false;
                    }
                    foreach (Shortcuts lShortcuts in m_ShortcutList)
                    {
                        // Both sides pass through GetShortCutKeyValue, so strings that differ in
                        // text but map to equal values count as the same shortcut. The entry being
                        // edited is compared too, so checking its own current shortcut returns
                        // true.
                        if (GetShortCutKeyValue(lShortcuts.Shortcut).Equals(GetShortCutKeyValue(NewShortcut)))
                        {
                            return true;
                        }
                    }
                    return false;
                }
       
    }
}

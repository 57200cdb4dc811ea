/*
 * Saves the open MDI chart windows as a workspace and reopens them later. CreateNewWorkSpace saves
 * each qualifying chart to its own .Scf file and writes one row per chart into an XML DataSet file
 * in the working directory. OpenWorkSpaceCharts reads those rows back, checks each against the
 * product maps, and passes the rest to GenerateChart to open a new chart form. The static fs and
 * ds fields are shared by both entry points, and each call disposes them before it returns.
 */
using System;
using System.Collections.Generic;
using System.Data;
using System.Windows.Forms;
using System.IO;
using FenbeNor.Graph.UI;
using FenbeNor.Utilities;

namespace FenbeNor.Graph.Utilities
{
    public class WorkSpaceManager
    {
        const string WS_DATASET_NAME = "WorkSpace";
        const string WS_FILE_NAME = "WorkSpace.Xml";        
        const string SCF_FILE = ".Scf";
        static FileStream fs = null;
        static DataSet ds = null;
        public static bool CreateNewWorkSpace(Form ParentForm,string WsKey)
        {
            WsCharting.Charter wsChart = WsCharting.GetWS(WsKey);
            if (File.Exists(WS_FILE_NAME))
                File.Delete(WS_FILE_NAME);

            try
            {
                DataTable dataTable = new DataTable("PreviousCharts");
                dataTable.Columns.Add("Chart",typeof(string));
                Form[] forms = ParentForm.MdiChildren;
                for (int i = 0; i < forms.Length; i++)
                {
                    // Skips windows whose Name or Text marks them as file, compare, live, stream
                    // or starred charts, so only plain charts are saved.
                    if (forms[i].Name.Contains("Chart") && !forms[i].Text.Contains("File:") && !forms[i].Text.Contains("Compare Chart") && !forms[i].Name.Contains("LiveChart") && !forms[i].Name.Contains("StreamChart") && !forms[i].Text.Contains("*"))
                    {
                        forms[i].Activate();
                        // The chart is taken from wsChart's current bearer rather than from
                        // forms[i] itself, and Activate runs just before this lookup.
                        AxSTOCKCHARTXLib.AxStockChartX axStockChartX = wsChart.GetChart(wsChart.GetChartBearer());
                        if (axStockChartX != null)
                        {
                            // The row is "file|tag|**", for example "__Chart1.Scf|<tag>|**". The
                            // trailing "|**" is left off when the tag already holds it, so the
                            // marker is never doubled.
                            string Filename = "__" + forms[i].Name+SCF_FILE;
                            string Tag = "|**";
                            if (axStockChartX.Tag.ToString().Contains(Tag))
                                Tag = string.Empty;
                            dataTable.Rows.Add(Filename + "|" + axStockChartX.Tag.ToString() + Tag);
                            axStockChartX.SaveFile(Filename);
                        }
                    }
                }
                // The old file was deleted above. With no MDI children, no file is written and the
                // method still returns true. With children but no qualifying chart, an XML file
                // with an empty table is written.
                if (forms.Length > 0)
                {
                    fs = new FileStream(WS_FILE_NAME, FileMode.Create);
                    ds = new DataSet(WS_DATASET_NAME);
                    ds.Tables.Add(dataTable);              
                    ds.WriteXml(fs);
                }
                return true;
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("CreateNewWorkSpace! {0}", ex.Message + ex.StackTrace));
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, ex.Message, "CreateNewWorkSpace", MessageBoxButtons.OK, MessageBoxIcon.Error);
                // Disposes fs before deleting, so the file is not held open when it is removed.
                // The finally block then disposes fs and ds a second time.
                if(fs != null)
                    fs.Dispose();
                if(ds !=null)
                    ds.Dispose();
                if (File.Exists(WS_FILE_NAME))
                    File.Delete(WS_FILE_NAME);
                return false;
            }
            finally
            {
                if (fs != null)
                    fs.Dispose();
                if (ds != null)
                    ds.Dispose();
            }
        }
        public static bool OpenWorkSpaceCharts(Form ParentForm,string WsKey)
        {
            if (File.Exists(WS_FILE_NAME))
            {
                try
                {
                    fs = new FileStream(WS_FILE_NAME,FileMode.Open);
                    ds = new DataSet(WS_DATASET_NAME);
                    ds.ReadXml(fs);                  
                    int ChartCount =0;
                    ChartCount = ds.Tables["PreviousCharts"].Rows.Count;
                    for (int i = 0; i < ChartCount; i++)
                    {
                        string strChartDetails = ds.Tables["PreviousCharts"].Rows[i]["Chart"].ToString();
                        string[] strDetailsArr = strChartDetails.Split('|');
                        string strSecondaryCon = null;
                        string strFile = strDetailsArr[0];

                        // Each row needs at least 13 '|' fields, because fields 6 and 12 are
                        // joined as "a#b". A shorter row throws, which deletes the workspace file
                        // and returns false. Rows that fail the product check are skipped
                        // silently.
                        if (!IsChartProductMapSafe(strDetailsArr[6] + "#" + strDetailsArr[12]))
                            continue;

                        // Rejoins every field after the file name. For example, "f|x|y" gives
                        // "x|y|" and then "x|y" once the trailing '|' is removed.
                        for (int j = 1; j < strDetailsArr.Length; j++)
                        {
                           strSecondaryCon += strDetailsArr[j] + "|";
                        }
                        strSecondaryCon = strSecondaryCon.Remove(strSecondaryCon.Length - 1);
                        if (!strSecondaryCon.Contains("|**"))
                            strSecondaryCon += "|**";
                        // A false result, from the chart limit or a load failure, is ignored, and
                        // the loop goes on with the next row.
                        GenerateChart(strFile, ParentForm, strSecondaryCon,WsKey);
                    }
                }
                catch (Exception ex)
                {
                    Log4FenbeNor.LogError(string.Format("OpenWorkSpaceCharts! {0}", ex.Message + ex.StackTrace));
                    if (fs != null)
                        fs.Dispose();
                    if (ds != null)
                        ds.Dispose();
                    if (File.Exists(WS_FILE_NAME))
                        File.Delete(WS_FILE_NAME);
                    return false;
                }
                finally
                {
                    if (fs != null)
                        fs.Dispose();
                    if (ds != null)
                        ds.Dispose();
                }
            }
            else
                return false;
                        
            return true;
        }
        static bool GenerateChart(string strFileName,Form ParentForm, string strText,string WsKey)
        {
            WsCharting.Charter wsChart = WsCharting.GetWS(WsKey);
            // The working directory is restored in the finally block, so relative names such as
            // WS_FILE_NAME and the .Scf files resolve against the same folder after each load. The
            // early return on the chart limit skips that block, but by then the directory has not
            // been touched.
            string CurrentDirectory = System.Environment.CurrentDirectory;
            if (wsChart.GetChartCount() >= Preferences.Metrics.MaximumCharts)
            {
             FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, "Maximum allowed Charts has been reached!", "GenerateChartForm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;            
            }

            try
            {
                
                Graph.UI.frmGraphForm newForm = new Graph.UI.frmGraphForm();
                newForm.WsKey = WsKey;
                newForm.MdiParent = ParentForm;
                newForm.Name = wsChart.GetChartName();
                newForm.Tag = strText;
                newForm.AxGraphChart.Name = newForm.Name;
                newForm.AxGraphChart.Tag = newForm.Tag;
                // The chart is registered and made the bearer before Show and LoadFile. If
                // LoadFile throws, it stays registered.
                wsChart.AddChart(newForm.AxGraphChart.Name.ToString(), newForm.AxGraphChart);
                wsChart.SetChartBearer(newForm.Name);
                newForm.Show();
                newForm.AxGraphChart.LoadFile(strFileName);
                Preferences.ApplyChartExpressPreferences(newForm.AxGraphChart);
            }
            catch (Exception ex)
            {
                Log4FenbeNor.LogError(string.Format("GenerateChart! {0}", ex.Message + ex.StackTrace));
                FenbeNor.CacheManager.CacheManager.CustomMessageBox.Show(FenbeNor.CacheManager.CacheManager.UIManagerForm, "Couldn't load chart from WorkSpace!", "GenerateChartForm", MessageBoxButtons.OK, MessageBoxIcon.Information);
                return false;
            }
            finally
            {
                System.Environment.CurrentDirectory = CurrentDirectory;
            }
            return true;
        }
        static bool IsChartProductMapSafe(string MtasPkey)
        {
            bool Found = false;

            try
            {
                // Builds a two-way lookup from each "X|Y" ExchangeProduct string: X maps to Y, and
                // Y maps to X unless Y is already a key. A repeated X makes Add throw, and the
                // catch then returns false.
                Dictionary<string, string> MtasProducts = new Dictionary<string, string>();
                string[] splitrecord = null;
                foreach (Commons.MtasSequence mtasmap in Commons.MtasProductSequence)
                {
                    splitrecord = mtasmap.ExchangeProduct.Split('|');
                    MtasProducts.Add(splitrecord[0], splitrecord[1]);
                    if (!MtasProducts.ContainsKey(splitrecord[1]))
                        MtasProducts.Add(splitrecord[1], splitrecord[0]);
                }
                string[] character = null;
                if (MtasProducts.ContainsKey(MtasPkey))
                    character = MtasProducts[MtasPkey].Split('#');
                // The mapped value must split into exactly two '#' parts, exchange and product.
                // For example, key "M#N" mapped to "E#P" matches an active ProductMap whose
                // Exchange is "e" and Product is "p", since the comparison ignores case.
                if (character != null && character.Length == 2)
                {
                    foreach (ProductMap sym in Commons.ExchangeProduct)
                    {
                        if (sym.Active && sym.Exchange.Equals(character[0], StringComparison.OrdinalIgnoreCase) && sym.Product.Equals
                            (character[1], StringComparison.OrdinalIgnoreCase))
                        {
                            Found = true;
                            break;
                        }
                    }
                }
                MtasProducts = null; 
            }
            catch (Exception ex)
            {
                // Errors are only logged, so any exception makes the row count as unmapped.
                Log4FenbeNor.LogError(string.Format("IsChartProductMapSafe! {0}", ex.Message + ex.StackTrace));
            }
            return Found;
        }
    }
}

/*
 * Reads hardware keys through the IFAD_KeyDLL device library and copies the files stored on each
 * key into a chosen work folder. Start runs RunReaderThread on its own thread, which fills DTKeys
 * from the device list, applies the licence rule when sKeyDongel is set, lists each key's files in
 * DTFiles and downloads them. The worker and the window share fields: iRunStatus (0 running, -1
 * finished or stopped, -2 licence refusal with its text in sKeyMeld), the run flags, and DTInfo, a
 * one-column message table both sides lock. A 200 ms timer on the window polls these fields,
 * redraws the messages and resets the controls once the status turns negative. CheckMakeDir must
 * find the work folder, with TEMP and EU created below it, before a run starts.
 */
using System;
using System.Data;
using System.Windows.Forms;
using System.Threading;
using System.Drawing;
using System.IO;
using System.Text;

namespace LanneTra
{
    public class frmLanneTra : Form
    {
        /// <summary>
        /// Loop condition of the worker. Stop, Exit, closing and a negative-status tick all clear
        /// it, and the worker checks it again before each key.
        /// </summary>
        bool bThReadRun;
        /// <summary>
        /// Created on Start only when null. Stop and the negative-status tick set it back to null
        /// so the next Start builds a new Thread, since a Thread object can be started only once.
        /// </summary>
        Thread Th_KeyRead;
        /// <summary>
        /// Decides whether a click on ButStartStop starts a run or stops the current one.
        /// </summary>
        bool bStartRead;

        #region Deklarationen  

        /// <summary>
        /// Written by the worker and read by timInfo_Tick: 0 while running, -1 when the run ends or
        /// fails, -2 when the licence check refuses the key.
        /// </summary>
        public int iRunStatus;


        /// <summary>
        /// Default work folder. TEMP and EU below it are recomputed by CheckMakeDir from whatever
        /// folder is current.
        /// </summary>
        string sWorkPath = "C:\\GARTENIA\\DATEN\\Container";
        string sTempPath = "C:\\GARTENIA\\DATEN\\Container\\TEMP";
        string sEUPath = "C:\\GARTENIA\\DATEN\\Container\\EU";


        /// <summary>
        /// Message list with the single column "INFO", added in Load. The worker appends rows, and
        /// the tick shows them newest first.
        /// </summary>
        DataTable DTInfo = new DataTable();
        /// <summary>
        /// One row per accepted device entry, rebuilt on each pass. Its columns are defined in
        /// initdtKey.
        /// </summary>
        DataTable DTKeys = new DataTable();
        /// <summary>
        /// One row per downloadable file of the current key. The Size and File columns come from
        /// the file list, and DL and Save are filled after a successful download.
        /// </summary>
        DataTable DTFiles = new DataTable();


        /// <summary>
        /// Created in Load. The worker returns at once when it is still null.
        /// </summary>
        public IFAD_KeyDLL oKeyDLL;

        /// <summary>
        /// Mirrors CBKeydel (1 checked, 0 unchecked) and is passed as the first argument of
        /// SetPropertys before each key's downloads.
        /// </summary>
        public int iDelKey = 1;

        /// <summary>
        /// When non-empty, the worker accepts exactly one key, and its KeyNr must equal this value.
        /// The value is also shown in TBLic and in the warning text.
        /// </summary>
        string sKeyDongel = "DK0000A31B";
        /// <summary>
        /// Refusal text built by the worker for status -2 and shown by the tick in a message box.
        /// </summary>
        public string sKeyMeld = "";
     
        #endregion

        #region Form   
        public frmLanneTra()
        {
            InitializeComponent();
        }

        private void frmLanneTra_Load(object sender, EventArgs e)
        {
            TBInfo.Text = "";
            // The column must exist before the worker or the tick touch DTInfo rows.
            DTInfo.Columns.Add("INFO");
            DTInfo.Clear();
            timInfo.Enabled = false;
            PBRun.Value = 0;

            // Defines the DTKeys and DTFiles columns that the worker fills by name.
            initdtKey();


            oKeyDLL = new IFAD_KeyDLL();

            CBKeydel.Checked = true;
            iDelKey = 1;



        }

        private void frmLanneTra_Shown(object sender, EventArgs e)
        {
            // Load checked the box. Unchecking it here raises CheckedChanged, which sets iDelKey
            // to 0, so a run starts with deletion off unless the user ticks the box.
            CBKeydel.Checked = false;
            TBInfo.Text = "";

            string sFormText = this.Text;
            // Appends the product version in square brackets to the title set in the designer.
            sFormText = sFormText + " [" + Application.ProductVersion + "]";
            this.Text = sFormText;

            Location = new Point(20, 20);

            ButStartStop.Text = "Start Leseprocess";

            TBLic.Text = sKeyDongel;

            StringBuilder sb = new StringBuilder();
            sb.AppendFormat("Diese Version ist nur für den internen Gebrauch und\r\n");
            sb.AppendFormat("für ausgewählte behördliche Testnutzer gedacht.\r\n");

            sb.AppendFormat("Zum Test der Key Firmenware\r\n");
            sb.AppendFormat("[125/525 1102 oder 126/526]\r\n");
            
            // The key line is added only when a licence key is configured.
            if(sKeyDongel.Length > 0)
            {
                sb.AppendFormat("mit dem Key: " + sKeyDongel + "\r\n");
            }

            sb.AppendFormat("\r\n");
            sb.AppendFormat("Es ist keine Verkaufsversion!                           09/2023");
            


            // Replaces the designer's resource text with the text built here.
            TBAchtung.Text = sb.ToString();
        }

        private void frmLanneTra_FormClosing(object sender, FormClosingEventArgs e)
        {
            // Clearing both flags lets the worker leave its loop. Stopping the timer keeps further
            // ticks from running while the form closes.
            bThReadRun = false;
            bStartRead = false;

            timInfo.Enabled = false;
        }

        private void ButEXIT_Click(object sender, EventArgs e)
        {
            bThReadRun = false;
            Close();
        }

        #endregion

        #region Func   

        private void ButGetDir_Click(object sender, EventArgs e)
        {
            FolderBrowserDialog fbd = new FolderBrowserDialog();

            DialogResult fbdres = fbd.ShowDialog();
            if (fbdres == DialogResult.OK)
            {
                TBWorkPath.Text = fbd.SelectedPath;
                // On Cancel the previous path stays. CheckMakeDir still runs, so a previous path
                // that no longer exists empties the text box.
                sWorkPath = fbd.SelectedPath;
            }

            CheckMakeDir();


            TBWorkPath.Refresh();
        }


        /// <summary>
        /// Makes TEMP and EU below the work folder: 1 when both exist, 0 when they don't, -1 and an
        /// emptied path when the work folder doesn't exist.
        /// </summary>
        private int CheckMakeDir()
        {
            // Stays 0 when TEMP or EU is still missing after the creation attempts.
            int i = 0;

            if (!Directory.Exists(sWorkPath))
            {
                TBWorkPath.Text = "";
                sWorkPath = "";
                return -1;
            }

            if (!Directory.Exists(sWorkPath + "\\TEMP"))
            {
                Directory.CreateDirectory(sWorkPath + "\\TEMP");
            }

            if (!Directory.Exists(sWorkPath + "\\EU"))
            {
                Directory.CreateDirectory(sWorkPath + "\\EU");
            }

            // Emptied before the check so a failed check does not keep the paths of an earlier
            // folder. For a work folder X the results are X\TEMP and X\EU.
            sTempPath = "";
            sEUPath = "";

            if (Directory.Exists(sWorkPath) && Directory.Exists(sWorkPath + "\\TEMP") && Directory.Exists(sWorkPath + "\\EU"))
            {
                sTempPath = sWorkPath + "\\TEMP";
                sEUPath = sWorkPath + "\\EU";
                i = 1;
            }

            return i;
        }


        private void timInfo_Tick(object sender, EventArgs e)
        {
            string sLine = "";

            TBInfo.Text = "";

            // Disabled at the start because the message box and DoEvents below can run other
            // events. Only the status check further down enables it again.
            timInfo.Enabled = false;


            // Status -2 carries the licence text in sKeyMeld. The negative-status block at the end
            // of the tick then also runs, since -2 is negative.
            if (iRunStatus == -2)
            {
                MessageBox.Show(sKeyMeld, "LICENCE", MessageBoxButtons.OK, MessageBoxIcon.Hand);

               
                ButStartStop.Text = "Start Leseprocess";
                bThReadRun = false;
                bStartRead = false;
                PBRun.Value = 0;

                TBInfo.Text = "";
                PBRun.Refresh();
                TBInfo.Refresh();
                ButStartStop.Refresh();

            }



            // The bar cycles from 1 to its maximum (100): one past the maximum wraps to 1.
            int iAct = PBRun.Value;
            iAct++;
            if (iAct > PBRun.Maximum)
            {
                iAct = 1;
            }
            PBRun.Value = iAct;
            PBRun.Refresh();
            Application.DoEvents();


            // Rows are read from last to first, so the newest message is shown at the top. The
            // worker writes DTInfo on its own thread, so each side locks it.
            lock (DTInfo)
            for (int i = DTInfo.Rows.Count - 1; i >= 0; i--)
            {
                // A separator goes only between entries. Rows "A" then "B" are shown as "B", a new
                // line, then "A".
                if (sLine.Length > 0)
                {
                    sLine += "\r\n";
                }

                sLine += DTInfo.Rows[i]["INFO"].ToString();

            }

            Application.DoEvents();

            TBInfo.Text = sLine;

            TBInfo.Refresh();

            Application.DoEvents();


            // Polling continues only while the worker reports 0. For -1 or -2 the timer stays off
            // until the next Start.
            if (iRunStatus == 0)
            {
                timInfo.Enabled = true;
            }


          
            // Ends the run on the window side: clears the bar and messages, drops the flags and
            // the thread, and restores the Start caption.
            if (iRunStatus < 0)
            {
                PBRun.Value = 0;
                PBRun.Refresh();

                TBInfo.Text = "";
                TBInfo.Refresh();

                bThReadRun = false;
                bStartRead = false;

                if (Th_KeyRead != null)
                {
                    Th_KeyRead.Abort();
                    Th_KeyRead = null;
                }

                ButStartStop.Text = "Start Leseprocess";
            }

            Application.DoEvents();

        }



        private void ButStartStop_Click(object sender, EventArgs e)
        {
            // The folder check runs on both Start and Stop clicks. A failed check leaves the run
            // state as it was.
            int i = CheckMakeDir();
            if (i < 1)
            {
                MessageBox.Show("Verzeichnis nicht IO", "Umgebung", MessageBoxButtons.OK, MessageBoxIcon.Hand);
                return;
            }

            // Old messages are cleared whether a run starts or stops.
            lock (DTInfo)
                DTInfo.Clear();


            if (!bStartRead)
            {

                bStartRead = true;

                // The timer is enabled before the thread starts so the first worker messages are
                // polled.
                timInfo.Enabled = true;

                bThReadRun = true;
                iRunStatus = 0;
                ButStartStop.Text = "Stop Leseprocess";


                if (Th_KeyRead == null)
                    Th_KeyRead = new Thread(RunReaderThread);

                try
                {
                    if (Th_KeyRead != null)
                    {
                        Th_KeyRead.Start();

                    }
                }
                catch
                {
                    // No reader runs: the next tick resets the button and discards the thread.
                    bThReadRun = false;
                    iRunStatus = -1;
                }


            }
            else
            {
                // Stop branch: turns off the timer and flags by hand and drops the thread, without
                // going through iRunStatus.
                bStartRead = false;

                timInfo.Enabled = false;

                bThReadRun = false;
                PBRun.Value = 0;
                ButStartStop.Text = "Start Leseprocess";

                if (Th_KeyRead != null)
                {
                    Th_KeyRead.Abort();
                    Th_KeyRead = null;
                }
            }

        }





        private void initdtKey()
        {
            // Rows are cleared before columns. Adding the columns by name creates string columns,
            // so repeated calls give the same schema.
            if (DTKeys == null)
            {
                DTKeys = new DataTable();
            }
            else
            {
                DTKeys.Rows.Clear();
                DTKeys.Columns.Clear();
            }


            DTKeys.Columns.Add("DevIndex");
            DTKeys.Columns.Add("ADName");
            DTKeys.Columns.Add("ADTypNr");
            DTKeys.Columns.Add("KeyNr");
            DTKeys.Columns.Add("KeyFW");
            DTKeys.Columns.Add("LastKey");

            if (DTFiles == null)
            {
                DTFiles = new DataTable();

            }
            else
            {
                DTFiles.Rows.Clear();
                DTFiles.Columns.Clear();
            }


            DTFiles.Columns.Add("Size");
            DTFiles.Columns.Add("File");
            DTFiles.Columns.Add("Type");
            DTFiles.Columns.Add("DL");
            DTFiles.Columns.Add("Save");
        }



        #endregion

        #region Thread

        private void RunReaderThread()
        {
            // Checked again on the worker thread. An early return here or on a null library leaves
            // iRunStatus unchanged.
            int iret = CheckMakeDir();
            if (iret < 1)
            {
                return;
            }


            if (oKeyDLL == null)
            {
                return;
            }


            string sDev = "";
            string sList = "";
            string[] sDevs;
            string[] sAuslesen;
            string sDevIdx = "";
            string sADName = "";
            string sADTypNr = "";
            string sKeyNr = "";
            string sKeyFW = "";
            int iADTypNr = 0;
            int iKey = 0;

            int iPos1 = 0;
            int iPos2 = 0;
            string sSize = "";
            string sName = "";
            
            DataRow dr=null;
            string sLastKey = "";
            string sLastKeyLast = "";
            int iDevIndexIst = 0;


            int ij = 0;
            string sCont = "";
            string sDLSaveMeld = "";
            int iContDLSize = 0;



            sLastKeyLast = "";
            // Ensures the polling timer is on for this run.
            timInfo.Enabled = true;

            // The body ends in a return, so the loop makes at most one pass. It is skipped when
            // the flag was cleared before the thread began.
            while (bThReadRun)
            {
                Application.DoEvents();

                lock (DTInfo)
                    DTInfo.Rows.Add(new object[] { "Suche GARTENIA/QUAVENOR- Key" });


                #region Finde Adapter + Key


                // GetDevices fills sDev. A result below 1 or an empty string ends the run with
                // status -1.
                iret = oKeyDLL.GetDevices(ref sDev);
                if (iret <= 0 || sDev.Length <= 0)
                {
                    lock (DTInfo)
                        DTInfo.Rows.Add(new object[] { "kein Adapter gefunden" });


                    iRunStatus = -1;
                    return;

                }
              
                // Entries are separated by '|' and fields by ';' in the order index, name, type
                // number, key number, firmware. Each entry must have these five fields.
                sDevs = sDev.Split('|');

                iKey = 0;
                DTKeys.Rows.Clear();
                for (int iu = 0; iu < sDevs.Length; iu++)
                {
                    string sItem = sDevs[iu];

                    sAuslesen = sItem.Split(';');

                    sDevIdx = "";
                    sADName = "";
                    sADTypNr = "";
                    sKeyNr = "";
                    sKeyFW = "";

                    sDevIdx = sAuslesen[0];
                    sADName = sAuslesen[1];


                    sADTypNr = sAuslesen[2];
                    sKeyNr = sAuslesen[3];
                    sKeyFW = sAuslesen[4];


                    iADTypNr = 0;
                    int.TryParse(sADTypNr, out iADTypNr);

                    // Keeps an entry only when the type parses to 1, 2 or 3 and both key number
                    // and firmware are non-empty. "0;A;2;K;F" is kept, while "1;B;4;K;F" is
                    // skipped because 4 is over 3.
                    if (iADTypNr < 1 || iADTypNr > 3 || sKeyNr.Length <= 0 || sKeyFW.Length <= 0)
                    {
                        continue;
                    }


                    iKey++;
                    dr = DTKeys.NewRow();
                    dr["DevIndex"] = sDevIdx;
                    dr["ADName"] = sADName;
                    dr["ADTypNr"] = sADTypNr;
                    dr["KeyNr"] = sKeyNr;
                    dr["KeyFW"] = sKeyFW;
                    dr["LastKey"] = "";

                    DTKeys.Rows.Add(dr);

                    sDev = "";
                }


          
                // Licence rule: no key, more than one key, or a KeyNr different from sKeyDongel
                // each end the run with status -2 and a text in sKeyMeld.
                if (sKeyDongel.Length > 0)
                {
                    if (DTKeys.Rows.Count < 1)
                    {
                        sKeyMeld = "Es wurde kein GARTENIA/QUAVENOR- Key gefunden";

                        iRunStatus = -2;
                        return;

                    }

                    if (DTKeys.Rows.Count > 1)
                    {
                        sKeyMeld = "Die Testlizens ist nur für einen Key mit der " + "\r\n";
                        sKeyMeld += "Nummer [" + sKeyDongel + "] freigegeben!" + "\r\n";
                        sKeyMeld += "Es wurden mehrere Key gefunden, " + "\r\n";
                        sKeyMeld += "dieses wird nicht unterstützt.";

                        iRunStatus = -2;
                        return;
                    }

                    if (DTKeys.Rows[0]["KeyNr"].ToString() != sKeyDongel)
                    {
                        sKeyMeld = "Die Testlizens ist nicht für diesen Key [" + DTKeys.Rows[0]["KeyNr"].ToString() + "] freigegeben!";

                        iRunStatus = -2;
                        return;
                    }



                    if(DTKeys.Rows.Count == 1)                   
                    {
                        lock (DTInfo)
                            DTInfo.Rows.Add(new object[] { "Es wurde der Testkey gefunden" });
                        iRunStatus = 0;
                    }

                }
                else
                {
                    // Without a licence key any number of keys is accepted, and only zero keys
                    // ends the run with status -1.
                    if (DTKeys.Rows.Count <= 0)
                    {
                        lock (DTInfo)
                            DTInfo.Rows.Add(new object[] { "kein GARTENIA/QUAVENOR- Key gefunden" });

                        iRunStatus = -1;
                        bThReadRun = false;
                        return;
                    }


                    if (DTKeys.Rows.Count == 1)
                    {
                        lock (DTInfo)
                            DTInfo.Rows.Add(new object[] { "Es wurde ein GARTENIA/QUAVENOR- Key gefunden" });
                        iRunStatus = 0;
                    }
                    else
                    {
                        lock (DTInfo)
                            DTInfo.Rows.Add(new object[] { "Es wurden " + DTKeys.Rows.Count.ToString() + " GARTENIA/QUAVENOR- Key gefunden" });
                        iRunStatus = 0;
                    }


                }

                
                



                        
                sDev = "";

                Application.DoEvents();

                Thread.Sleep(50);



                #endregion

                #region Dateien Downloaden

                // Each key is handled by its DevIndex. The flag is checked before every key so
                // Stop or closing ends the loop.
                for (int iu = 0; bThReadRun && iu < DTKeys.Rows.Count; iu++)
                {
                    sDev = DTKeys.Rows[iu]["DevIndex"].ToString();

                    // A DevIndex that does not parse gives 0.
                    int.TryParse(sDev, out iDevIndexIst);

                    #region Key Lesen
           
                    // Get_KeyByIndex fills sLastKey. If a remembered key is now gone, the memo is
                    // cleared and the index advances. If the same key is still present, the worker
                    // sleeps 200 ms and iu-- repeats this index. Otherwise the key's KeyNr is
                    // remembered and its files are read. The checks compare the KeyNr text with
                    // what Get_KeyByIndex returns.
                    iret = oKeyDLL.Get_KeyByIndex(iDevIndexIst, ref sLastKey);
                    if (sLastKeyLast.Length > 0 && sLastKey.Length <= 0)
                    {
                        //Key wurde entfernt
                        sLastKeyLast = "";

                    }
                    else if (sLastKeyLast.Length > 0 && sLastKeyLast == sLastKey)
                    {
                        // der letzte Key ist noch aktiv
                        Thread.Sleep(200);
                        iu--;
                        Application.DoEvents();

                    }
                    else
                    {
                        sLastKeyLast = DTKeys.Rows[iu]["KeyNr"].ToString();

                        #endregion

                        #region Dateien Lesen
                        sList = "";
                        // The file list comes back as one string, with entries separated by '|'.
                        iret = oKeyDLL.GetFileList(iDevIndexIst, 0, ref sList);
                        if (iret >= 1 && sList.Length > 0)
                        {
                            iPos1 = 0;
                            iPos2 = 0;
                            sName = "";
                            sCont = "";


                            sAuslesen = sList.Split('|');
                            DTFiles.Rows.Clear();

                            for (int ih = 0; ih < sAuslesen.Length; ih++)
                            {
                                sDev = sAuslesen[ih];

                                // The size is the trimmed text before "Bytes". The name starts
                                // four characters after " - " and drops the last character. For
                                // "12 Bytes - xAB.cy", " - " is at 8, so the name is the 4
                                // characters from 12, "AB.c", and the size is "12".
                                iPos1 = sDev.IndexOf("Bytes");
                                iPos2 = sDev.IndexOf(" - ");

                                sSize = sDev.Substring(0, iPos1).Trim();

                                sName = sDev.Substring(iPos2 + 4, sDev.Length - (iPos2 + 5));

                                // Entries containing ".ini" after their first character are not
                                // listed for download.
                                iPos1 = sDev.IndexOf(".ini");
                                if (iPos1 <= 0)
                                {
                                    DTFiles.Rows.Add(new object[] { sSize, sName, "", "", "", });
                                    sDev = "";
                                }


                            }


                            lock (DTInfo)
                                DTInfo.Rows.Add(new object[] { "Es wurde(n) " + DTFiles.Rows.Count.ToString() + " Container gefunden" });


                            Application.DoEvents();

                            // Passes the deletion choice and the work folder to the library before
                            // this key's downloads.
                            oKeyDLL.SetPropertys(iDelKey, 1, sWorkPath);

                            sDLSaveMeld = "";
                            for (ij = 0; ij < DTFiles.Rows.Count; ij++)
                            {
                                sDev = "";
                                sCont = DTFiles.Rows[ij]["Size"].ToString();


                                iContDLSize = 0;
                                // A size that does not parse is passed as 0.
                                int.TryParse(sCont, out iContDLSize);


                                

                                // The row position ij is passed as the file index, and the file's
                                // name and size are passed with it. On success sDev holds the
                                // saved path.
                                iret = oKeyDLL.FileDownload(iDevIndexIst, ij, 0, iContDLSize, DTFiles.Rows[ij]["File"].ToString(), sWorkPath, ref sDev);
                                // A failed download is neither marked nor listed as saved.
                                if (iret < 1)
                                {
                                    continue;
                                }

                                DTFiles.Rows[ij]["DL"] = 1;
                                DTFiles.Rows[ij]["Save"] = sDev;


                                // The header is added only once, before the first saved file. If
                                // no download succeeds, the message row added below is empty.
                                if (sDLSaveMeld.Length <= 0)
                                {
                                    sDLSaveMeld = "Dateien gespeichert in:" + "\r\n";
                                    sDLSaveMeld += sWorkPath + "(\\EU)" + "\r\n";
                                }

                      
                                // Only the file name is listed; the folder is given once in the
                                // header.
                                sDLSaveMeld += Path.GetFileName(sDev) + "\r\n";


                                iret = 0;
                             


                            }
                            lock (DTInfo)
                                DTInfo.Rows.Add(new object[] { sDLSaveMeld});

                            sDLSaveMeld = "";
                            sDLSaveMeld += "\r\n" + "Der Leseprozess ist abgeschlossen." + "\r\n";

                            lock (DTInfo)
                                DTInfo.Rows.Add(new object[] { sDLSaveMeld });

                            sDLSaveMeld = "";
                            sDLSaveMeld += "\r\n" + "Der QUAVENOR-Key kann entfernt werden!";

                            lock (DTInfo)
                                DTInfo.Rows.Add(new object[] { sDLSaveMeld });


                            // Steps back to the same key so the check above keeps sleeping while
                            // the key stays attached. After the key is removed the memo is cleared
                            // and the loop moves on, so the run ends only after removal.
                            if (sLastKeyLast.Length > 0 && sLastKeyLast == sLastKey)
                            {
                                // der letzte Key ist noch aktiv
                                Thread.Sleep(200);
                                iu--;
                                Application.DoEvents();
                            }


                        }

                        #endregion
                    }

                }
                #endregion

                Application.DoEvents();

                Thread.Sleep(50);

                Application.DoEvents();

               
                Thread.Sleep(50);

                // While the worker waits for removal, the messages stay visible. After that they
                // are cleared, and status -1 makes the next tick reset the form.
                lock (DTInfo)
                    DTInfo.Rows.Clear();

                iRunStatus = -1;
                bThReadRun = false;

                return;
            }
        }
        #endregion

        #region Func2

        private void CBKeydel_CheckedChanged(object sender, EventArgs e)
        {

            // Runs for user clicks and for the programmatic changes in Load and Shown.
            if (CBKeydel.Checked)
            {
                iDelKey = 1;
            }
            else
            {
                iDelKey = 0;
            }
        }

        #endregion

        #region Designer

        /// <summary>
        /// Holds components created with it, such as the timer, so Dispose releases them.
        /// </summary>
        private System.ComponentModel.IContainer components = null;
        private Label LORZiel;
        private TextBox TBWorkPath;
        private Button ButStartStop;
        private Button ButGetDir;
        private Button ButEXIT;
        private ProgressBar PBRun;
        private TextBox TBInfo;
        private CheckBox CBKeydel;
        private System.Windows.Forms.Timer timInfo;
        private Label LAchtung;
        private TextBox TBAchtung;
        private Label LLic;
        private TextBox TBLic;

        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the controls and wires the events. The timer interval of 200 ms and the default
        /// work path shown in TBWorkPath are set here.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(frmLanneTra));
            this.LORZiel = new Label();
            this.TBWorkPath = new TextBox();
            this.ButStartStop = new Button();
            this.ButGetDir = new Button();
            this.ButEXIT = new Button();
            this.PBRun = new ProgressBar();
            this.TBInfo = new TextBox();
            this.CBKeydel = new CheckBox();
            this.timInfo = new System.Windows.Forms.Timer(this.components);
            this.LAchtung = new Label();
            this.TBAchtung = new TextBox();
            this.LLic = new Label();
            this.TBLic = new TextBox();
            this.SuspendLayout();
            // 
            // LORZiel
            // 
            this.LORZiel.AutoSize = true;
            this.LORZiel.Font = new Font("Microsoft Sans Serif", 9.75F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LORZiel.Location = new Point(3, 9);
            this.LORZiel.Name = "LORZiel";
            this.LORZiel.Size = new Size(139, 16);
            this.LORZiel.TabIndex = 0;
            this.LORZiel.Text = "Arbeitsverzeichnis:";
            // 
            // TBWorkPath
            // 
            this.TBWorkPath.Location = new Point(6, 29);
            this.TBWorkPath.Name = "TBWorkPath";
            this.TBWorkPath.Size = new Size(412, 20);
            this.TBWorkPath.TabIndex = 1;
            this.TBWorkPath.Text = "C:\\GARTENIA\\DATEN\\Container";
            // 
            // ButStartStop
            // 
            this.ButStartStop.Location = new Point(6, 55);
            this.ButStartStop.Name = "ButStartStop";
            this.ButStartStop.Size = new Size(311, 23);
            this.ButStartStop.TabIndex = 2;
            this.ButStartStop.Text = "Start / Stop Leseprocess";
            this.ButStartStop.UseVisualStyleBackColor = true;
            this.ButStartStop.Click += new EventHandler(this.ButStartStop_Click);
            // 
            // ButGetDir
            // 
            this.ButGetDir.Location = new Point(424, 28);
            this.ButGetDir.Name = "ButGetDir";
            this.ButGetDir.Size = new Size(40, 23);
            this.ButGetDir.TabIndex = 3;
            this.ButGetDir.Text = "<<<";
            this.ButGetDir.UseVisualStyleBackColor = true;
            this.ButGetDir.Click += new EventHandler(this.ButGetDir_Click);
            // 
            // ButEXIT
            // 
            this.ButEXIT.Location = new Point(389, 311);
            this.ButEXIT.Name = "ButEXIT";
            this.ButEXIT.Size = new Size(75, 23);
            this.ButEXIT.TabIndex = 4;
            this.ButEXIT.Text = "Beenden";
            this.ButEXIT.UseVisualStyleBackColor = true;
            this.ButEXIT.Click += new EventHandler(this.ButEXIT_Click);
            // 
            // PBRun
            // 
            this.PBRun.Location = new Point(7, 84);
            this.PBRun.Name = "PBRun";
            this.PBRun.Size = new Size(457, 19);
            this.PBRun.TabIndex = 5;
            // 
            // TBInfo
            // 
            this.TBInfo.Location = new Point(7, 110);
            this.TBInfo.Multiline = true;
            this.TBInfo.Name = "TBInfo";
            this.TBInfo.ScrollBars = ScrollBars.Vertical;
            this.TBInfo.Size = new Size(457, 195);
            this.TBInfo.TabIndex = 6;
            // 
            // CBKeydel
            // 
            this.CBKeydel.AutoSize = true;
            this.CBKeydel.Location = new Point(334, 59);
            this.CBKeydel.Name = "CBKeydel";
            this.CBKeydel.Size = new Size(84, 17);
            this.CBKeydel.TabIndex = 43;
            this.CBKeydel.Text = "Key löschen";
            this.CBKeydel.UseVisualStyleBackColor = true;
            this.CBKeydel.CheckedChanged += new EventHandler(this.CBKeydel_CheckedChanged);
            // 
            // timInfo
            // 
            this.timInfo.Interval = 200;
            this.timInfo.Tick += new EventHandler(this.timInfo_Tick);
            // 
            // LAchtung
            // 
            this.LAchtung.AutoSize = true;
            this.LAchtung.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Bold, GraphicsUnit.Point, 0);
            this.LAchtung.Location = new Point(8, 308);
            this.LAchtung.Name = "LAchtung";
            this.LAchtung.Size = new Size(116, 24);
            this.LAchtung.TabIndex = 44;
            this.LAchtung.Text = "ACHTUNG:";
            // 
            // TBAchtung
            // 
            this.TBAchtung.Font = new Font("Microsoft Sans Serif", 14.25F, FontStyle.Regular, GraphicsUnit.Point, 0);
            this.TBAchtung.Location = new Point(12, 338);
            this.TBAchtung.Multiline = true;
            this.TBAchtung.Name = "TBAchtung";
            this.TBAchtung.ReadOnly = true;
            this.TBAchtung.Size = new Size(452, 187);
            this.TBAchtung.TabIndex = 45;
            this.TBAchtung.Text = resources.GetString("TBAchtung.Text");
            // 
            // LLic
            // 
            this.LLic.AutoSize = true;
            this.LLic.Location = new Point(277, 8);
            this.LLic.Name = "LLic";
            this.LLic.Size = new Size(40, 13);
            this.LLic.TabIndex = 46;
            this.LLic.Text = "Lizens:";
            // 
            // TBLic
            // 
            this.TBLic.Location = new Point(318, 5);
            this.TBLic.Name = "TBLic";
            this.TBLic.ReadOnly = true;
            this.TBLic.Size = new Size(100, 20);
            this.TBLic.TabIndex = 47;
            // 
            // frmLanneTra
            // 
            this.AutoScaleDimensions = new SizeF(6F, 13F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.ClientSize = new Size(470, 531);
            this.Controls.Add(this.TBLic);
            this.Controls.Add(this.LLic);
            this.Controls.Add(this.TBAchtung);
            this.Controls.Add(this.LAchtung);
            this.Controls.Add(this.CBKeydel);
            this.Controls.Add(this.TBInfo);
            this.Controls.Add(this.PBRun);
            this.Controls.Add(this.ButEXIT);
            this.Controls.Add(this.ButGetDir);
            this.Controls.Add(this.ButStartStop);
            this.Controls.Add(this.TBWorkPath);
            this.Controls.Add(this.LORZiel);
            this.Name = "frmLanneTra";
            this.Text = "QUAVENOR Key Download 23";
            this.FormClosing += new FormClosingEventHandler(this.frmLanneTra_FormClosing);
            this.Load += new EventHandler(this.frmLanneTra_Load);
            this.Shown += new EventHandler(this.frmLanneTra_Shown);
            this.ResumeLayout(false);
            this.PerformLayout();
        }

        #endregion


    }
}

/*
 * Fetches document lists and product-info lists for one series from a web service as XML and turns
 * each into a DataTable with added ID and Unread columns. Each Get method clears its table, builds
 * a query with the email and decrypted password stored in the app config, downloads and parses the
 * reply, and on any failure swaps in a one-column "Msg" table holding a user-facing message.
 * Callers therefore always get a table back. The mark-read methods tell the two table shapes apart
 * by column count, since a message table has exactly one column. Both fields stay null until the
 * matching Get method has run.
 */
using System;
using System.Data;
using System.Net;
using System.Xml;

namespace RenvaBex
{
    public class WebServiceMgr
    {
        /// <summary>
        /// Result of the last GetDocDataTableFromWWW call: either parsed document rows or a one-row
        /// Msg table.
        /// </summary>
        private DataTable _dtQueryDoc;
        /// <summary>
        /// Result of the last GetEIPDataTable call, with the same two possible shapes as
        /// _dtQueryDoc.
        /// </summary>
        private DataTable _dtQueryEIP;

        private string urlPrefix = @"http://www.vendor.example/ws_soap_client_series.php?series=";
        public DataTable dtQueryDoc { get { return _dtQueryDoc; } }
        public DataTable dtQueryEIP { get { return _dtQueryEIP; } }

        public WebServiceMgr()
        { }

        /// <summary>
        /// Picks the table by type, finds the first row whose ID equals id, clears its Unread flag
        /// and returns true. It returns false for a message table, for an ID not found, or for any
        /// other type. The chosen table must already be set by its Get method, or the column check
        /// dereferences null.
        /// </summary>
        public bool DataTablesMarkItemRead(ConfigType type, String id)
        {
            if (type == ConfigType.ProductInfo && this._dtQueryEIP.Columns.Count > 1)
            {
                for (int i = 0; i < this._dtQueryEIP.Rows.Count; i++)
                {
                    DataRow dr = this._dtQueryEIP.Rows[i];
                    if (dr["ID"].ToString().CompareTo(id) == 0)
                    {
                        dr["Unread"] = false;
                        return true;
                    }
                }
            }
            else if (type == ConfigType.Document && this._dtQueryDoc.Columns.Count > 1)
            {
                for (int i = 0; i < this._dtQueryDoc.Rows.Count; i++)
                {
                    DataRow dr = this._dtQueryDoc.Rows[i];
                    if (dr["ID"].ToString().CompareTo(id) == 0)
                    {
                        dr["Unread"] = false;
                        return true;
                    }
                }
            }
            return false;
        }

        /// <summary>
        /// Clears Unread on every row of both data tables, skipping any that are message tables,
        /// and always returns true. Both Get methods must have run first.
        /// </summary>
        public bool DataTablesMarkAllRead()
        {
            if (this._dtQueryDoc.Columns.Count > 1)
            {
                for (int i = 0; i < this._dtQueryDoc.Rows.Count; i++)
                {
                    DataRow dr = this._dtQueryDoc.Rows[i];
                    dr["Unread"] = false; //only mark "Unread = true" only at initialization time
                }
            }

            if (this._dtQueryEIP.Columns.Count > 1)
            {
                for (int i = 0; i < this._dtQueryEIP.Rows.Count; i++)
                {
                    DataRow dr = this._dtQueryEIP.Rows[i];
                    dr["Unread"] = false; //only mark "Unread = true" only at initialization time
                }
            }
            return true;
        }

        /// <summary>
        /// Result code shared by these queries; RegisterForm also compares LoginManager results
        /// against OK.
        /// </summary>
        public enum WSReturnCode
        {
            OK = 0,
            ProcessInterrupted = 1, //process failed or no response from the server
            NoSeries = 2,
            NoData = 3,
            AccountSuspended = 4, // return string will have "AccountSuspended"
            Fail = 5
        }

        //Query Document
        private WSReturnCode ParseDocData(ref String strXML)
        {
            // An exact text reply means the server does not know the series; a reply without a
            // closing DocInfo tag is treated as having no documents.
            if (strXML.CompareTo("Series not exists!!") == 0)
                return WSReturnCode.NoSeries; //Series not exists!!
            if (strXML.Contains("</DocInfo>") == false)
                return WSReturnCode.NoData;

            WSReturnCode result;
            DataSet ds = new DataSet();
            try
            {
                XmlReaderSettings settings = new XmlReaderSettings();
                // Turning off character checking lets the reader accept characters outside the XML
                // character range instead of throwing.
                settings.CheckCharacters = false;
                System.Xml.XmlReader xr = System.Xml.XmlReader.Create(new System.IO.StringReader(strXML), settings);
                ds.ReadXml(xr);
                // Copy detaches the table from the DataSet. If no DocInfo table was produced, the
                // call on null throws and the whole reply becomes ProcessInterrupted.
                _dtQueryDoc = ds.Tables["DocInfo"].Copy();
                _dtQueryDoc.Columns.Add("ID", typeof(System.String)); //concat InternalNo+ReleaseDt as ID
                _dtQueryDoc.Columns.Add("Unread", typeof(Boolean));
                for (int i = 0; i < _dtQueryDoc.Rows.Count; i++)
                {
                    DataRow dr = _dtQueryDoc.Rows[i];
                    string InternalNo = dr["InternalNo"].ToString();
                    string strReleaseDt = dr["ReleaseDate"].ToString();
                    // ID is the hex char codes of InternalNo's first five chars, InternalNo's last
                    // five and ReleaseDate's last five, giving 30 hex digits. Example: InternalNo
                    // "ABCDE12345" and ReleaseDate "2010/02/09" give 4142434445, 3132333435 and
                    // 30322F3039, concatenated. A value shorter than five chars throws, so the
                    // whole reply becomes ProcessInterrupted.
                    char[] aInternalNo = InternalNo.ToCharArray(0, 5);
                    char[] aInternalNo_DtPart = InternalNo.ToCharArray(InternalNo.Length - 5, 5);
                    char[] aReleaseDt_DtPart = strReleaseDt.ToCharArray(strReleaseDt.Length - 5, 5);
                    string strID = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}{8:X2}{9:X2}{10:X2}{11:X2}{12:X2}{13:X2}{14:X2}",
                    (int)aInternalNo[0], (int)aInternalNo[1], (int)aInternalNo[2], (int)aInternalNo[3], (int)aInternalNo[4],
                    (int)aInternalNo_DtPart[0], (int)aInternalNo_DtPart[1], (int)aInternalNo_DtPart[2], (int)aInternalNo_DtPart[3], (int)aInternalNo_DtPart[4],
                    (int)aReleaseDt_DtPart[0], (int)aReleaseDt_DtPart[1], (int)aReleaseDt_DtPart[2], (int)aReleaseDt_DtPart[3], (int)aReleaseDt_DtPart[4]);
                    dr["ID"] = strID;
                    // Every row starts with Unread false, and nothing in this class sets it to
                    // true.
                    dr["Unread"] = false;
                }
                result = WSReturnCode.OK;
            }
            catch (Exception)
            {
                result = WSReturnCode.ProcessInterrupted;
            }

            return result;
        }

        /// <summary>
        /// Resets the table, downloads the document list for seriesName with the stored
        /// credentials, and parses it with ParseDocData. A reply containing "AccountSuspended"
        /// anywhere overrides even an OK parse. Any exception, including a missing config setting,
        /// becomes ProcessInterrupted. On every non-OK result, datatable is the message table.
        /// </summary>
        public WSReturnCode GetDocDataTableFromWWW(ref String seriesName, out DataTable datatable)
        {
            // Clearing first means a failed call never hands back the previous series' table.
            _dtQueryDoc = null;
            datatable = _dtQueryDoc;
            
            WSReturnCode ret;
            try
            {
                System.Configuration.KeyValueConfigurationCollection appSettings = LoginManager.OpenConfig().AppSettings.Settings;
                string email = appSettings["UserEmail"].Value;
                string password = LoginManager.ToInsecureString(
                    LoginManager.DecryptString(appSettings["UserPswd"].Value)
                );
                string strURL = string.Format(urlPrefix + "{0}&email={1}&password={2}",
                    LoginManager.EscapeQueryValue(seriesName), LoginManager.EscapeQueryValue(email), LoginManager.EscapeQueryValue(password));
                WebClient wc = new WebClient();
                String strXML = wc.DownloadString(strURL);

                ret = ParseDocData(ref strXML);
                if (strXML.Contains("AccountSuspended")) {
                    ret = WSReturnCode.AccountSuspended;
                }
                else if (ret == WSReturnCode.OK)
                {
                    // Tagging the table with the series name lets callers tell which series the
                    // rows belong to.
                    _dtQueryDoc.TableName = seriesName;
                    datatable = _dtQueryDoc; //update references
                }
            }
            catch (Exception)
            {
                ret = WSReturnCode.ProcessInterrupted;
            }
            
            // construct a message table for notification
            if (ret != WSReturnCode.OK)
            {
                // Replaces whatever was parsed with a single message row chosen by the result
                // code; codes with no message of their own get the general failure text.
                _dtQueryDoc = new DataTable();
                _dtQueryDoc.Columns.Add("Msg", typeof(System.String));
                DataRow dr = _dtQueryDoc.NewRow();
                if (WSReturnCode.NoSeries == ret)
                    dr["Msg"] = "Query series documents failed! Please try again.";
                else if (WSReturnCode.NoData == ret)
                    dr["Msg"] = "NO documents for this series!";
                else if (WSReturnCode.ProcessInterrupted == ret)
                    dr["Msg"] = "Internet connection process failed! Please try again.";
                else if (WSReturnCode.AccountSuspended == ret)
                    dr["Msg"] = "Account Suspended! Please contact with Solbenia representatives!";
                else
                    dr["Msg"] = "Query process failed! Please try again.";

                _dtQueryDoc.Rows.Add(dr);
                datatable = _dtQueryDoc;
            }
            return ret;
        }

        //Query Error Information
        public WSReturnCode GetEIPDataTable(ref String seriesName, out DataTable datatable)
        {
            // Same reset as the document query, so a failure cannot leave an earlier series'
            // product info in place.
            _dtQueryEIP = null;
            datatable = _dtQueryEIP;

            WSReturnCode ret;
            DataSet ds = new DataSet();
            try
            {
                System.Configuration.KeyValueConfigurationCollection appSettings = LoginManager.OpenConfig().AppSettings.Settings;
                string email = appSettings["UserEmail"].Value;
                string password = LoginManager.ToInsecureString(
                    LoginManager.DecryptString(appSettings["UserPswd"].Value)
                );
                string strURLeip = string.Format("http://www.vendor.example/ws_soap_client_prodinfo.php?series={0}&email={1}&password={2}",
                    LoginManager.EscapeQueryValue(seriesName), LoginManager.EscapeQueryValue(email), LoginManager.EscapeQueryValue(password));
                WebClient wc = new WebClient();
                String strXML = wc.DownloadString(strURLeip);

                // Text markers are checked on the raw reply before any parsing, and
                // AccountSuspended wins over NoData when both appear.
                if (strXML.Contains("AccountSuspended"))
                {
                    ret = WSReturnCode.AccountSuspended;
                }
                else if (strXML.Contains("NoData"))
                {
                    ret = WSReturnCode.NoData;
                }
                else
                {
                    //workaround: '&mu;' is not a defined XML entity
                    strXML = strXML.Replace("&mu;", "u");

                    XmlReaderSettings settings = new XmlReaderSettings();
                    settings.CheckCharacters = false;
                    System.Xml.XmlReader xr = System.Xml.XmlReader.Create(new System.IO.StringReader(strXML), settings);
                    ds.ReadXml(xr);
                    // A reply that yields no tables counts as no data. If tables exist but none is
                    // named ProductInfo, Copy on null throws and the result becomes
                    // ProcessInterrupted.
                    if (ds.Tables.Count != 0)
                    {
                        _dtQueryEIP = ds.Tables["ProductInfo"].Copy();
                        _dtQueryEIP.TableName = seriesName;
                        _dtQueryEIP.Columns.Add("ID", typeof(System.String)); //concat LastUpdateDt as ID
                        _dtQueryEIP.Columns.Add("Unread", typeof(Boolean));

                        for (int i = 0; i < _dtQueryEIP.Rows.Count; i++)
                        {
                            DataRow dr = _dtQueryEIP.Rows[i];
                            string strLastUpdateDt = dr["LastUpdateDate"].ToString();
                            // The 14 picked indices skip the separators at positions 4, 7, 10, 13
                            // and 16, keeping only digits. For "2010/02/09 13:45:00" the kept
                            // digits "20100209134500" become 3230313030323039313334353030. A date
                            // shorter than 19 chars throws, and the result becomes
                            // ProcessInterrupted.
                            char[] aLastUpdateDt = strLastUpdateDt.ToCharArray();
                            //e.g. "2010/02/09 13:45:00" to ascii [14 bytes]
                            string strID = String.Format("{0:X2}{1:X2}{2:X2}{3:X2}{4:X2}{5:X2}{6:X2}{7:X2}{8:X2}{9:X2}{10:X2}{11:X2}{12:X2}{13:X2}",
                            (int)aLastUpdateDt[0], (int)aLastUpdateDt[1], (int)aLastUpdateDt[2], (int)aLastUpdateDt[3],
                            (int)aLastUpdateDt[5], (int)aLastUpdateDt[6], (int)aLastUpdateDt[8], (int)aLastUpdateDt[9],
                            (int)aLastUpdateDt[11], (int)aLastUpdateDt[12], (int)aLastUpdateDt[14], (int)aLastUpdateDt[15],
                            (int)aLastUpdateDt[17], (int)aLastUpdateDt[18]);
                            dr["ID"] = strID;

                            dr["Unread"] = false;

                            // eip description '<br />' removed
                            String str = dr["Content"].ToString();
                            // Only the exact "<br />" form is removed; other break spellings stay
                            // in Content.
                            dr["Content"] = str.Replace(@"<br />", "");
                        }
                        datatable = _dtQueryEIP; //update references
                        ret = WSReturnCode.OK;
                    }
                    else
                    {
                        ret = WSReturnCode.NoData;
                    }
                }
            }
            catch (Exception)
            {
                ret = WSReturnCode.ProcessInterrupted;
            }

            if (ret != WSReturnCode.OK)
            {
                // Builds the one-row message table; NoData here covers both the server's NoData
                // marker and a reply with no tables.
                _dtQueryEIP = new DataTable();
                _dtQueryEIP.Columns.Add("Msg", typeof(System.String));
                DataRow dr = _dtQueryEIP.NewRow();
                if (WSReturnCode.NoData == ret) //feild doesn't exist
                    dr["Msg"] = "No data yet.";
                else if (WSReturnCode.ProcessInterrupted == ret)
                    dr["Msg"] = "Internet connection process failed! Please try again.";
                else if (WSReturnCode.AccountSuspended == ret)
                    dr["Msg"] = "Account Suspended! Please contact with Solbenia representatives!";
                else
                    dr["Msg"] = "Query process failed! Please try again.";

                _dtQueryEIP.Rows.Add(dr);
                datatable = _dtQueryEIP;
            }
            return ret;
        }
    } //end-of-webservice-mgr class
}

/*
 * Builds an in-memory XML tree of product families, product lines and series from an encrypted
 * list file, and answers lookups against it. The constructor first tries to download a fresh copy
 * into a temp file and, if that temp file exists, copies it over the stored copy in a per-user
 * folder under Documents. It then decrypts the stored copy into a second temp file and loads that
 * into seriesInfoDoc. All three lookup methods read that loaded document, so they depend on the
 * constructor getting past its two early returns; after either return, familyList stays null and
 * the document stays empty.
 */
using System;
using System.Xml;
using System.Net;
using System.Windows.Forms;

namespace RenvaBex
{
    class ProductTreeMgr
    {
        /// <summary>
        /// Family nodes, selected once at the end of the constructor; GetProductLineListByFamily
        /// scans this list, so it stays null if the constructor returned early.
        /// </summary>
        private XmlNodeList familyList;     //(for combo box)
        /// <summary>
        /// Decrypted product list; GetSeriesListByProductLine and FindSeries query it directly
        /// rather than going through familyList.
        /// </summary>
        private XmlDocument seriesInfoDoc = new XmlDocument();

        private static String FILENAME_CPT = "ProductList.cpt";
        private static String HTTP_CPT = "http://www.vendor.example/sa_project/G+OnlineNotifier/ProductList.txt";

        //public form properties
        public XmlNodeList FamilyList
        { get { return familyList; } }

        //the folder under MyDocument that keeps ProductList.cpt (and SeriesInfoRecorder's record)
        public static String DirectoryPath
        {
            // Rebuilt on every get from the current user's Documents folder; the trailing
            // backslash lets callers append a file name directly, as the constructor does with
            // FILENAME_CPT.
            get { return Environment.GetFolderPath(
                Environment.SpecialFolder.Personal) + @"\Generalplus\G+OnlineNotifier\"; }
        }

        public ProductTreeMgr()
        {
            //1. download ProductList.cpt
            //2. MyDocument/Solbenia/G+OnlineNotifier
            //3. MyDocument/Solbenia/G+OnlineNotifier/ProductList.cpt
            String tempCPTPath = System.IO.Path.GetTempFileName();
            using (WebClient wc = new WebClient())
            {
                // Every download error is swallowed so the constructor always goes on to use
                // whichever list file is present.
                try
                {
                    wc.DownloadFile(HTTP_CPT, tempCPTPath);
                }
                catch (WebException)
                {
                    //ignore
                }
                catch (Exception)
                {
                    //ignore
                }
            }

            const String CODEC_KEY = "CPT_CODEC_KEY_PLACEHOLDER";
            String directoryPath = DirectoryPath;
            // The folder must exist before File.Copy below, which does not create missing
            // destination folders.
            if (!System.IO.Directory.Exists(directoryPath))
            {
                System.IO.Directory.CreateDirectory(directoryPath);
            }

            String cptFilePath = directoryPath + FILENAME_CPT;

            //part1. get cpt file, and save to my document
            // copy file
            if (false == System.IO.File.Exists(tempCPTPath))
            {
                // With no temp file to copy, the copy already in the folder is used as it is.
                tempCPTPath = cptFilePath;
            }
            else
            {
                // Overwrite is true so a newer list replaces the stored one; the temp file is
                // removed once copied.
                System.IO.File.Copy(tempCPTPath, cptFilePath, true);
                System.IO.File.Delete(tempCPTPath);
            }

            // Covers the case where the folder holds no list at all, for example on first run with
            // nothing copied in.
            if (false == System.IO.File.Exists(cptFilePath))
            {
                MessageBox.Show("Config file lost! Please re-install OnlineNotifier!",
                                "Incorrect File Structure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                return;
            }

            String tmpDecryptPath = System.IO.Path.GetTempFileName();
            using (CipherUtilWrapper cipherUtil = new CipherUtilWrapper())
            {
                // A result of 0 from DoDecryptFile is taken as failure, and the constructor stops
                // before loading anything.
                if (0 == cipherUtil.DoDecryptFile(cptFilePath, tmpDecryptPath, CODEC_KEY))
                {
                    MessageBox.Show("Incorrect config file! Please re-install OnlineNotifier!",
                                    "Incorrect File Structure", MessageBoxButtons.OK, MessageBoxIcon.Error);
                    return;
                }
            }
            // With no resolver, Load does not fetch external DTDs or entities named in the
            // decrypted file.
            seriesInfoDoc.XmlResolver = null;
            seriesInfoDoc.Load(tmpDecryptPath);
            // The decrypted plaintext is only needed until Load has parsed it.
            System.IO.File.Delete(tmpDecryptPath);

            //part2. find document: MyDocument/Solbenia/G+OnlineNotifier/ProductList.cpt
            //part3. if not exist, hint users to Re-install OnlineNotifier
            //part4. Decrypt it, and load into seriesInfoDoc
            familyList = seriesInfoDoc.SelectNodes("//ProductList/Family");
        }

        /// <summary>
        /// Scans families in order and returns the ProductLine children of the first one whose Name
        /// (or ID when bID is true) equals familyNameOrID; returns null when none matches. Example:
        /// bID false and "A1" matches a Family with Name="A1".
        /// </summary>
        public XmlNodeList GetProductLineListByFamily(String familyNameOrID, Boolean bID)
        {
            foreach (XmlElement element in familyList)
            {
                String strID = element.GetAttribute("Name");
                if (bID)
                    strID = element.GetAttribute("ID");

                if (strID.CompareTo(familyNameOrID) == 0)
                {
                    return element.SelectNodes("ProductLine");
                }
            }
            return null;
        }

        /// <summary>
        /// Builds one XPath over both levels, matching both Name attributes or, when bID is true,
        /// both ID attributes, and returns the Series children of the matching product line, or
        /// null. The values go inside single quotes, so a value containing an apostrophe makes the
        /// expression invalid and SelectSingleNode throws.
        /// </summary>
        public XmlNodeList GetSeriesListByProductLine(String familyNameOrID, String productlineNameOrID, Boolean bID)
        {
            XmlNode productLineNode = seriesInfoDoc.SelectSingleNode("//ProductList/Family[@Name='"
                + familyNameOrID + "']/ProductLine[@Name='" + productlineNameOrID + "']");
            if (bID)
                productLineNode = seriesInfoDoc.SelectSingleNode("//ProductList/Family[@ID='"
                    + familyNameOrID + "']/ProductLine[@ID='" + productlineNameOrID + "']");

            if (productLineNode == null)
                return null;

            return productLineNode.SelectNodes("Series");
        }

        /// <summary>
        /// Searches every Series element in the document by Name; on the first match it sets
        /// familyID from the grandparent's ID attribute and returns 0, otherwise it leaves familyID
        /// unchanged and returns -1. This relies on each Series sitting directly under a
        /// ProductLine under a Family, and a Series with no Name attribute throws at the
        /// comparison.
        /// </summary>
        public int FindSeries(String seriesName, ref String familyID) //use 'Series Name' in Series treenode (as the ID)
        {
            XmlNodeList seriesNodeList = seriesInfoDoc.GetElementsByTagName("Series");
            foreach (XmlNode seriesNode in seriesNodeList)
            {
                if (seriesNode.Attributes["Name"].Value.CompareTo(seriesName) == 0)
                {
                    XmlNode productLineNode = seriesNode.ParentNode;
                    XmlNode familyNode = productLineNode.ParentNode;
                    familyID = familyNode.Attributes["ID"].Value;
                    return 0;
                }
            }
            return -1; //not found 
        }
    }
}

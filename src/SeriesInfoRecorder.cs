using System;
using System.Collections.Generic;
using System.Data;
using System.IO;
using System.Xml.Serialization;

namespace RenvaBex
{
    /// <summary>
    /// The local record of the series seen, the favourites and the unread items. It is kept as an
    /// XML file beside ProductList.cpt, read back by the constructor and written by Save.
    /// </summary>
    public class SeriesInfoRecorder
    {
        public class SeriesInfo
        {
            public string Name;
            // DateTime.MinValue until the first query of the series has finished.
            public DateTime LastUpdate;
            public List<string> UnreadProductInfo = new List<string>();
            public List<string> UnreadDocument = new List<string>();
        }

        public class Record
        {
            public List<string> FavoriteSeries = new List<string>();
            public List<SeriesInfo> Series = new List<SeriesInfo>();
        }

        private static String FILENAME_RECORD = "SeriesInfo.xml";
        private static XmlSerializer serializer = new XmlSerializer(typeof(Record));
        private Record record = new Record();

        public List<string> FavoriteSeries
        { get { return record.FavoriteSeries; } }

        public SeriesInfoRecorder()
        {
            String recordPath = ProductTreeMgr.DirectoryPath + FILENAME_RECORD;
            if (File.Exists(recordPath))
            {
                using (FileStream fs = File.OpenRead(recordPath))
                    record = (Record)serializer.Deserialize(fs);
            }
        }

        public void Save()
        {
            Directory.CreateDirectory(ProductTreeMgr.DirectoryPath);
            using (FileStream fs = File.Create(ProductTreeMgr.DirectoryPath + FILENAME_RECORD))
                serializer.Serialize(fs, record);
        }

        public bool IsFavoriteSeries(ref string series)
        {
            return record.FavoriteSeries.Contains(series);
        }

        public int FindSeriesInfo(string series)
        {
            return record.Series.FindIndex(s => s.Name == series);
        }

        /// <summary>
        /// Records a series seen for the first time with the IDs of the rows marked Unread. A
        /// message table (one column, "Msg") holds no items.
        /// </summary>
        public void AddSeriesInfoWithUnreadList(string series, ref DataTable dtEIP, ref DataTable dtDoc)
        {
            record.Series.Add(new SeriesInfo { Name = series });
            AddUnreadRows(series, ConfigType.ProductInfo, dtEIP);
            AddUnreadRows(series, ConfigType.Document, dtDoc);
        }

        private void AddUnreadRows(string series, ConfigType type, DataTable dt)
        {
            if (dt == null || dt.Columns.Count <= 1)
                return;
            foreach (DataRow dr in dt.Rows)
            {
                if (Convert.ToBoolean(dr["Unread"]))
                    AddToSeriesUnreadList(series, type, dr["ID"].ToString());
            }
        }

        /// <summary>
        /// get = true sets date to the recorded last update, where there is one; get = false
        /// records date as the last update.
        /// </summary>
        public void SeriesLastUpdate(string series, ref DateTime date, bool get)
        {
            int index = FindSeriesInfo(series);
            if (index == -1)
                return;
            if (!get)
                record.Series[index].LastUpdate = date;
            else if (record.Series[index].LastUpdate != DateTime.MinValue)
                date = record.Series[index].LastUpdate;
        }

        private List<string> UnreadList(string series, ConfigType type)
        {
            int index = FindSeriesInfo(series);
            if (index == -1)
                return new List<string>();
            SeriesInfo info = record.Series[index];
            return type == ConfigType.Document ? info.UnreadDocument : info.UnreadProductInfo;
        }

        public void AddToSeriesUnreadList(string series, ConfigType type, string ID)
        {
            List<string> unread = UnreadList(series, type);
            if (!unread.Contains(ID))
                unread.Add(ID);
        }

        public bool IsInSeriesUnreadList(string series, ConfigType type, string ID)
        {
            return UnreadList(series, type).Contains(ID);
        }

        /// <summary>
        /// MarkRead takes the item off the series' unread list; true only when it was there.
        /// </summary>
        public bool ProcessItems(string series, ItemOperation oper, ConfigType type, string ID)
        {
            if (oper == ItemOperation.MarkRead)
                return UnreadList(series, type).Remove(ID);
            return false;
        }

        /// <summary>
        /// True only when the operation changed the record. Refresh is handled by Form3.
        /// </summary>
        public bool ProcessSeries(string series, SeriesOperation oper)
        {
            if (oper == SeriesOperation.SetAsFavorite)
            {
                if (record.FavoriteSeries.Contains(series))
                    return false;
                record.FavoriteSeries.Add(series);
                return true;
            }
            if (oper == SeriesOperation.CancelFavorite)
                return record.FavoriteSeries.Remove(series);
            if (oper == SeriesOperation.MarkAllRead)
            {
                List<string> unreadEIP = UnreadList(series, ConfigType.ProductInfo);
                List<string> unreadDoc = UnreadList(series, ConfigType.Document);
                bool changed = unreadEIP.Count + unreadDoc.Count > 0;
                unreadEIP.Clear();
                unreadDoc.Clear();
                return changed;
            }
            return false;
        }
    }
}

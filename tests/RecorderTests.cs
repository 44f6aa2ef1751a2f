using System;
using System.Data;
using System.Net;
using Xunit;
using static RenvaBex.Tests.TestEnv;

namespace RenvaBex.Tests
{
    public class RecorderTests
    {
        public RecorderTests()
        {
            Reset();
        }

        static DataTable Items(params object[] idUnread)
        {
            DataTable dt = new DataTable();
            dt.Columns.Add("ID", typeof(string));
            dt.Columns.Add("Unread", typeof(bool));
            for (int i = 0; i < idUnread.Length; i += 2)
                dt.Rows.Add(idUnread[i], idUnread[i + 1]);
            return dt;
        }

        [Fact]
        public void RecordKeepsSeriesFavouritesAndUnreadItemsAcrossARestart()
        {
            SeriesInfoRecorder recorder = new SeriesInfoRecorder();
            DataTable eip = Items("A", true, "B", false), message = new DataTable();
            message.Columns.Add("Msg", typeof(string));
            message.Rows.Add("NO documents for this series!");
            recorder.AddSeriesInfoWithUnreadList("GPM8F", ref eip, ref message);
            Assert.Equal(0, recorder.FindSeriesInfo("GPM8F"));
            Assert.Equal(-1, recorder.FindSeriesInfo("GPM8L"));
            Assert.True(recorder.IsInSeriesUnreadList("GPM8F", ConfigType.ProductInfo, "A"));
            Assert.False(recorder.IsInSeriesUnreadList("GPM8F", ConfigType.ProductInfo, "B"));
            Assert.False(recorder.IsInSeriesUnreadList("GPM8F", ConfigType.Document, "A"));

            DateTime date = new DateTime(2000, 1, 1), refreshed = new DateTime(2026, 12, 14, 10, 30, 0);
            recorder.SeriesLastUpdate("GPM8F", ref date, true);
            Assert.Equal(new DateTime(2000, 1, 1), date);
            recorder.SeriesLastUpdate("GPM8F", ref refreshed, false);
            recorder.AddToSeriesUnreadList("GPM8F", ConfigType.Document, "D");
            recorder.ProcessSeries("GPM8L", SeriesOperation.SetAsFavorite);
            recorder.ProcessSeries("GPM8F", SeriesOperation.SetAsFavorite);
            recorder.Save();

            SeriesInfoRecorder again = new SeriesInfoRecorder();
            Assert.Equal(new[] { "GPM8L", "GPM8F" }, again.FavoriteSeries);
            again.SeriesLastUpdate("GPM8F", ref date, true);
            Assert.Equal(refreshed, date);
            Assert.True(again.IsInSeriesUnreadList("GPM8F", ConfigType.ProductInfo, "A"));
            Assert.True(again.IsInSeriesUnreadList("GPM8F", ConfigType.Document, "D"));
        }

        [Fact]
        public void OperationsAnswerTrueOnlyWhenTheyChangeTheRecord()
        {
            SeriesInfoRecorder recorder = new SeriesInfoRecorder();
            DataTable eip = Items("A", true), doc = Items();
            recorder.AddSeriesInfoWithUnreadList("GPM8F", ref eip, ref doc);
            recorder.AddToSeriesUnreadList("GPM8F", ConfigType.ProductInfo, "A");

            Assert.True(recorder.ProcessItems("GPM8F", ItemOperation.MarkRead, ConfigType.ProductInfo, "A"));
            Assert.False(recorder.ProcessItems("GPM8F", ItemOperation.MarkRead, ConfigType.ProductInfo, "A"));
            Assert.True(recorder.ProcessSeries("GPM8F", SeriesOperation.SetAsFavorite));
            Assert.False(recorder.ProcessSeries("GPM8F", SeriesOperation.SetAsFavorite));
            Assert.False(recorder.ProcessSeries("GPM8F", SeriesOperation.MarkAllRead));
            recorder.AddToSeriesUnreadList("GPM8F", ConfigType.Document, "D");
            Assert.True(recorder.ProcessSeries("GPM8F", SeriesOperation.MarkAllRead));
            Assert.False(recorder.IsInSeriesUnreadList("GPM8F", ConfigType.Document, "D"));
            Assert.True(recorder.ProcessSeries("GPM8F", SeriesOperation.CancelFavorite));
            Assert.False(recorder.ProcessSeries("GPM8F", SeriesOperation.CancelFavorite));
        }

        [Fact]
        public void FailedQueriesAnswerAMessageTable()
        {
            WebServiceMgr webservice = new WebServiceMgr();
            string series = "NOSUCH";
            DataTable dt;
            Assert.Equal(WebServiceMgr.WSReturnCode.NoSeries, webservice.GetDocDataTableFromWWW(ref series, out dt));
            Assert.Equal("Query series documents failed! Please try again.", dt.Rows[0]["Msg"]);

            WebRequest.DefaultWebProxy = new WebProxy("http://127.0.0.1:1/");
            series = "GPM8F";
            Assert.Equal(WebServiceMgr.WSReturnCode.ProcessInterrupted, webservice.GetEIPDataTable(ref series, out dt));
            Assert.Equal("Internet connection process failed! Please try again.", dt.Rows[0]["Msg"]);
        }
    }
}

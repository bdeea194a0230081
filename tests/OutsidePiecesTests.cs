using System;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Data.SQLite;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using CA.Helper;
using WebSocketSharp;
using WebSocketSharp.Server;
using WELRITEC.BidFileMakingTool.Controller;
using WELRITEC.EncryptAndExport;
using Xunit;

namespace Enterprise.Tests
{
    /// <summary>
    /// The outside pieces (stand-ins and served packages) where a built caller reaches them and no other test does: the NorvaNex V2
    /// key's local service over a web socket (WebSocketSharp, 201 for 010), the bill check of the data check
    /// (184) on bill.mdb through the Jet stand-in over SQLite, and 235's seal picture made a transparent GIF
    /// (the Gif.Components stand-in).
    /// </summary>
    public class OutsidePiecesTests : IDisposable
    {
        private readonly string _project = Path.Combine(Path.GetTempPath(), "outside-" + Guid.NewGuid().ToString("N"), "S1") + Path.DirectorySeparatorChar;

        public void Dispose()
        {
            // The bid check's start set the tool's make type: back to the default, as the other tool tests leave it.
            WELRITEC.BidFileBaseData.Consts.ParamMakeType = "01,02,03";
            try { Directory.Delete(Path.GetDirectoryName(_project.TrimEnd(Path.DirectorySeparatorChar)), true); } catch (IOException) { }
        }

        /// <summary>
        /// The key's local service (ws://127.0.0.1:9002, here a web-socket server of the test) answers the
        /// driver's certificate request: its signing and encryption certificates.
        /// </summary>
        private class KeyService : WebSocketBehavior
        {
            public static readonly ConcurrentQueue<string> Requests = new ConcurrentQueue<string>();

            protected override void OnMessage(MessageEventArgs e)
            {
                Requests.Enqueue(e.Data);
                Send("{\"msg_type\":\"msg_type_enum_certs_resp\",\"msg_body\":{\"userlist\":\"||测试投标单位\",\"certs\":["
                    + "{\"keyspec\":\"2\",\"sn\":\"SIGN01\",\"cn\":\"测试投标单位\"},{\"keyspec\":\"1\",\"sn\":\"ENC01\",\"cn\":\"测试投标单位\"}]}}");
            }
        }

        /// <summary>
        /// The CA type NorvaNex V2 of CA.config, chosen as the CA tools choose it: its driver asks the key's
        /// local service over a web socket and takes the key's certificates from the answer.
        /// </summary>
        [Fact]
        public void TheNorvaNexV2CATypeReadsTheKeyFromItsLocalServiceOverAWebSocket()
        {
            WebSocketServer service = new WebSocketServer("ws://127.0.0.1:9002");
            service.AddWebSocketService<KeyService>("/");
            service.Start();
            try
            {
                CAHelper ca = new CAHelper(CAHelper.GetCATypeInfo("CA.NorvaNex.V2"));
                Assert.True(ca.CAComObjInitSuccess);
                Assert.True(ca.hasCAKey());
                Assert.True(ca.GetCertID());
                Assert.Equal("SIGN01", ca.GetCurrentCertID());
                Assert.Equal("ENC01", ca.GetCurrentEncCertID());
            }
            finally
            {
                service.Stop();
            }
            Assert.Contains(KeyService.Requests, r => r.Contains("msg_type_enum_certs_req"));
        }

        /// <summary>
        /// The data check of the encryption step (184, from 147's FrmFinish) on a bid with a bill chapter whose
        /// data is generated: bill.mdb's single projects not yet imported are named in the chapter's result.
        /// </summary>
        [Fact]
        public void TheBillCheckNamesTheSingleProjectsBillMdbHasNotImported()
        {
            Directory.CreateDirectory(_project);
            string index = "<bidFileItemList><fileItem><name>工程量清单</name><fileName>工程量清单.pdf</fileName>"
                + "<fileId>B001</fileId><type>Bill</type><chapterType></chapterType><id>B001</id><pId>0</pId><isEncrypted>true</isEncrypted></fileItem></bidFileItemList>";
            File.WriteAllText(Path.Combine(_project, "BidFileIndex.xml"), index);
            File.WriteAllText(Path.Combine(_project, "BidFileIndexTree.xml"), index);
            File.WriteAllText(Path.Combine(_project, "bill.xml"), "<bill />");
            using (SQLiteConnection db = new SQLiteConnection("Data Source=" + Path.Combine(_project, "bill.mdb")))
            {
                db.Open();
                using (var command = db.CreateCommand())
                {
                    command.CommandText = "create table obe_construct_project (PROJECT_NAME text, Is_Import text, KIND text);"
                        + "insert into obe_construct_project values ('一号楼', 'N', '03'), ('二号楼', 'Y', '03'), ('总体工程', 'N', '01');";
                    command.ExecuteNonQuery();
                }
            }
            List<string> results = new List<string>();
            UiThread.Run(() =>
            {
                string[] args = { "BidPath=" + _project + "&TenderNo=ZB2026-001&TenderName=测试招标项目&StageId=S1&StageType=00&packId=P1&bidFileMakeType=01,02" };
                Assert.True(StartUpController.AnalysisStartParse(args));
                Assert.True(StartUpController.InitBidFileMaker(args));
                Timer answer = new Timer { Interval = 300 };
                answer.Tick += (s, e) =>
                {
                    // A message box (an error of the database) is noted and closed, so the check goes on.
                    List<Form> boxes = Application.OpenForms.Cast<Form>().Where(f => f.Visible && f.GetType().Name == "FrmMessage").ToList();
                    foreach (Form box in boxes)
                    {
                        results.Add("message:" + string.Concat(box.Controls.Cast<Control>().SelectMany(c => c.Controls.Cast<Control>().Concat(new[] { c })).Select(c => c.Text)));
                        box.Close();
                    }
                    if (boxes.Count > 0) return;
                    Form check = Application.OpenForms.OfType<WELRITEC.BidFileDataCheckV2.FrmCheckDataMain>().FirstOrDefault(f => f.Visible);
                    if (check == null) return;
                    answer.Stop();
                    Control bidFile = MainProgramTests.Find(check, "flowPanMain").Controls.Cast<Control>().First(c => c.GetType().Name == "CtrlBidFile");
                    var list = (System.Collections.IEnumerable)bidFile.GetType().GetField("dataChakResultList", BindingFlags.Instance | BindingFlags.NonPublic).GetValue(bidFile);
                    results.AddRange(list.Cast<object>().Select(item => (string)item.GetType().GetProperty("ItemName").GetValue(item) + ":" + item.GetType().GetProperty("CheckResult").GetValue(item)));
                    check.Close();
                };
                answer.Start();
                using (FrmFinish finish = new FrmFinish())
                    finish.CheckBidFile();
                answer.Stop();
            });
            Assert.Equal(new[] { "工程量清单:请注意：\"一号楼\" 清单数据未导入" }, results);
        }

        /// <summary>
        /// 235's seal list (FrmShowPDF) turns each seal picture into a GIF whose black is transparent, and
        /// stamps that one: the GIF written keeps the transparency.
        /// </summary>
        [Fact]
        public void ASealPictureBecomesAGifWhoseBlackIsTransparent()
        {
            Directory.CreateDirectory(Path.GetDirectoryName(WELRITEC.CountryPublicBiddingInfo.Consts.TempSealPath));
            using (Bitmap seal = new Bitmap(60, 40))
            {
                using (Graphics g = Graphics.FromImage(seal))
                {
                    g.Clear(Color.Black);
                    g.FillEllipse(Brushes.Red, 5, 5, 50, 30);
                }
                Assert.NotNull(WELRITEC.CountryPublicBiddingInfo.FrmMainControl.Manager.ConvertToGif(seal));
            }
            // Read through a stream: libgdiplus opens a named file itself, past MONO_IOMAP, and the path has a backslash.
            using (FileStream file = File.OpenRead(WELRITEC.CountryPublicBiddingInfo.Consts.TempSealPath))
            using (Bitmap gif = new Bitmap(file))
            {
                Assert.Equal(System.Drawing.Imaging.ImageFormat.Gif.Guid, gif.RawFormat.Guid);
                Assert.Equal(0, gif.GetPixel(0, 0).A);
                Assert.True(UiThread.Near(gif.GetPixel(30, 20), Color.Red, 16), gif.GetPixel(30, 20).ToString());
            }
        }
    }
}

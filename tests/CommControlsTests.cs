using System;
using System.Drawing;
using System.Threading;
using System.Windows.Forms;
using Comm.Controls.VCL;
using Comm.Library.Asynchronous;
using Xunit;
using ControlsLoader = Comm.Controls.Asynchronous.AsynchLoader;
using LibraryLoader = Comm.Library.Asynchronous.AsynchLoader;

namespace Enterprise.Tests
{
    public class CommControlsTests
    {
        [Fact]
        public void RoundedLabelAndBorderedPanelPaint()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { BackColor = Color.White, ClientSize = new Size(320, 120), StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
                {
                    LabelRound label = new LabelRound { BackColor = Color.Red, BorderColor = Color.Blue, Radius = 24, RoundeStyle = LabelRound.RoundStyle.Left, Location = new Point(10, 10), Size = new Size(120, 40) };
                    PanelEx panel = new PanelEx { BackColor = Color.White, Location = new Point(160, 10), Size = new Size(100, 60) };
                    panel.BorderRenderStyle = new TBorderRenderStyle { LineColor = Color.Green, LineWidth = 1F, ShowTopLine = false };
                    form.Controls.Add(label);
                    form.Controls.Add(panel);
                    form.Show();

                    using (Bitmap shot = UiThread.Shot(label))
                    {
                        // Left corners are rounded (the parent shows), right corners are square.
                        Assert.True(UiThread.Near(shot.GetPixel(1, 1), Color.White), "rounded corner shows the parent");
                        Assert.True(UiThread.Near(shot.GetPixel(60, 20), Color.Red), "inside is the back colour");
                        Assert.True(UiThread.Near(shot.GetPixel(60, 0), Color.Blue), "border on the top edge");
                        Assert.True(UiThread.Near(shot.GetPixel(118, 1), Color.Blue) || UiThread.Near(shot.GetPixel(118, 1), Color.Red), "square corner is inside the shape");
                    }
                    using (Bitmap shot = UiThread.Shot(panel))
                    {
                        Assert.True(UiThread.Near(shot.GetPixel(0, 30), Color.Green), "left line");
                        Assert.True(UiThread.Near(shot.GetPixel(99, 30), Color.Green), "right line");
                        Assert.True(UiThread.Near(shot.GetPixel(50, 59), Color.Green), "bottom line");
                        Assert.True(UiThread.Near(shot.GetPixel(50, 0), Color.White), "no top line");
                    }
                }
            });
        }

        [Fact]
        public void ControlsLoaderRunsWorkBehindOverlayAndCallsBackWithResult()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { ClientSize = new Size(600, 400), StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
                {
                    ControlsLoader loader = new ControlsLoader { Visible = false };
                    form.Controls.Add(loader);
                    form.Show();
                    int uiThread = Thread.CurrentThread.ManagedThreadId;
                    int workThread = 0, callbackThread = 0;
                    bool overlayDuringWork = false;
                    object result = null;

                    loader.OnParameterizedThreadMethod += (ref LoaderObject lo) =>
                    {
                        workThread = Thread.CurrentThread.ManagedThreadId;
                        for (int i = 0; i < 100 && !overlayDuringWork; i++)
                        {
                            overlayDuringWork = (bool)loader.Invoke(new Func<bool>(() => loader.Visible));
                            Thread.Sleep(20);
                        }
                        lo.Data = (int)lo.Data * 2;
                    };
                    loader.OnParameterizedThreadInvokeMethod += (ref LoaderObject lo) =>
                    {
                        callbackThread = Thread.CurrentThread.ManagedThreadId;
                        result = lo.Data;
                    };

                    loader.Start(new LoaderObject { Data = 21, Pool = LoaderPool.AsyncLoadData });

                    Assert.True(UiThread.PumpUntil(() => result != null && !loader.Visible, 5000));
                    Assert.Equal(42, result);
                    Assert.True(overlayDuringWork);
                    Assert.NotEqual(uiThread, workThread);
                    Assert.Equal(uiThread, callbackThread);
                    // The overlay is centred across its parent's width.
                    Assert.Equal((form.Width - loader.Width) / 2, loader.Left);
                }
            });
        }

        [Fact]
        public void ControlsLoaderReportsFailedWorkAndStillRunsFollowUp()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { ClientSize = new Size(600, 400), StartPosition = FormStartPosition.Manual, Location = new Point(40, 40) })
                {
                    ControlsLoader loader = new ControlsLoader { Visible = false };
                    form.Controls.Add(loader);
                    form.Show();
                    Exception reported = null;
                    bool followUp = false;
                    loader.OnException += e => reported = e;
                    loader.OnParameterizedThreadMethod += (ref LoaderObject lo) => { throw new InvalidOperationException("no data"); };
                    loader.OnParameterizedThreadInvokeMethod += (ref LoaderObject lo) => followUp = true;

                    loader.Start(new LoaderObject());

                    Assert.True(UiThread.PumpUntil(() => followUp && !loader.Visible, 5000));
                    Assert.IsType<InvalidOperationException>(reported);
                }
            });
        }

        [Fact]
        public void LibraryLoaderCallsBackOnParentThreadWithResult()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    form.Show();
                    LibraryLoader loader = new LibraryLoader { ParentControl = form };
                    int uiThread = Thread.CurrentThread.ManagedThreadId;
                    int workThread = 0, callbackThread = 0;
                    object result = null;
                    loader.InvokeParameterizedMethod += (ref LoaderObject lo) =>
                    {
                        workThread = Thread.CurrentThread.ManagedThreadId;
                        lo.Data = "loaded " + lo.Tag;
                    };
                    loader.InvokeParameterizedMethodCompleted += (ref LoaderObject lo) =>
                    {
                        callbackThread = Thread.CurrentThread.ManagedThreadId;
                        result = lo.Data;
                    };

                    loader.Start(new LoaderObject { Tag = "notice", Pool = LoaderPool.LoadContractNoticeListData });

                    Assert.True(UiThread.PumpUntil(() => result != null, 5000));
                    Assert.Equal("loaded notice", result);
                    Assert.NotEqual(uiThread, workThread);
                    Assert.Equal(uiThread, callbackThread);
                }
            });
        }

        [Fact]
        public void LibraryLoaderAbortedThreadNeverCompletes()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    form.Show();
                    LibraryLoader loader = new LibraryLoader { ParentControl = form };
                    ManualResetEvent started = new ManualResetEvent(false);
                    bool completed = false;
                    loader.InvokeParameterizedMethod += (ref LoaderObject lo) =>
                    {
                        started.Set();
                        Thread.Sleep(10000);
                    };
                    loader.InvokeParameterizedMethodCompleted += (ref LoaderObject lo) => completed = true;

                    int id = loader.Start(new LoaderObject());
                    Assert.True(started.WaitOne(5000));
                    loader.AbortThread(id);

                    UiThread.Pump(1000);
                    Assert.False(completed);
                }
            });
        }

        [Fact]
        public void TextBoxWithoutReturnSwallowsEnter()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form())
                {
                    TextBoxEx box = new TextBoxEx { Multiline = true, AllowReturn = false };
                    form.Controls.Add(box);
                    form.Show();
                    KeyPressEventArgs enter = new KeyPressEventArgs('\r');
                    UiThread.Raise(box, "OnKeyPress", enter);
                    Assert.True(enter.Handled);
                    KeyPressEventArgs letter = new KeyPressEventArgs('a');
                    UiThread.Raise(box, "OnKeyPress", letter);
                    Assert.False(letter.Handled);
                }
            });
        }
    }
}

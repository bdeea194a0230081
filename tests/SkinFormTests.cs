using System;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using SkinForm;
using SkinForm.BaseClass;
using SkinForm.Controls;
using SkinForm.FormUI;
using SkinForm.ParentControl;
using SkinForm.Utils;
using Xunit;

namespace Enterprise.Tests
{
    public class SkinFormTests
    {
        private static readonly string SkinConfig = Path.Combine(AppDomain.CurrentDomain.BaseDirectory, "Skins", "Skin.config");

        [Fact]
        public void SkinFormShowsTitleBarAndChangesSkin()
        {
            UiThread.Run(() =>
            {
                using (FrmSkin form = new FrmSkin { Text = "Skin test", StartPosition = FormStartPosition.Manual, Location = new Point(30, 30), Size = new Size(500, 300) })
                {
                    AbstructSkinImage changedTo = null;
                    form.SkinChangedEvent += skin => changedTo = skin;
                    form.Show();

                    using (Bitmap shot = UiThread.Shot(form))
                    {
                        Color back = shot.GetPixel(250, 280);
                        Rectangle title = form.TextRect;
                        Assert.True(Pixels(shot, title).Any(c => !UiThread.Near(c, back, 30)), "title text is drawn");
                        Rectangle close = form.SystemBtnControl.CloseBoxRect;
                        Assert.False(close.IsEmpty);
                        Assert.True(Pixels(shot, close).Any(c => !UiThread.Near(c, back, 30)), "close button is drawn");
                    }

                    // The skin button opens the picker under it; picking "Green" repaints the form.
                    form.SystemBtnControl.OnSkinChangedClick();
                    FrmChangedSkin picker = null;
                    Assert.True(UiThread.PumpUntil(() => (picker = Application.OpenForms.OfType<FrmChangedSkin>().FirstOrDefault()) != null, 3000));
                    PictureBox green = null;
                    Assert.True(UiThread.PumpUntil(() => (green = FindPicture(picker, "Green")) != null, 3000));
                    UiThread.Raise(green, "OnClick", EventArgs.Empty);

                    Color expected = Color.FromArgb(46, 139, 87);
                    Assert.True(UiThread.PumpUntil(() => picker.IsDisposed, 3000), "picker closes");
                    Assert.NotNull(changedTo);
                    Assert.Equal(expected.ToArgb(), FrmSkin.StaticSkinPrimaryColor.ToArgb());
                    Assert.Equal(expected.ToArgb(), form.SkinPrimaryColor.ToArgb());
                    Assert.Equal("Green", File.ReadAllText(SkinConfig).Trim());
                    using (Bitmap shot = UiThread.Shot(form))
                    {
                        Assert.True(UiThread.Near(shot.GetPixel(400, 250), expected, 4), "client area takes the skin colour");
                    }
                    form.Close();
                }
                File.Delete(SkinConfig);
            });
        }

        [Fact]
        public void PrimaryForeColourFollowsBrightness()
        {
            Color saved = FrmSkin.StaticSkinPrimaryColor;
            try
            {
                FrmSkin.StaticSkinPrimaryColor = Color.FromArgb(66, 117, 171);
                Assert.Equal(Color.White.ToArgb(), FrmSkin.CalcStaticSkinPrimaryForeColor().ToArgb());
                FrmSkin.StaticSkinPrimaryColor = Color.FromArgb(240, 240, 200);
                Assert.Equal(Color.Black.ToArgb(), FrmSkin.CalcStaticSkinPrimaryForeColor().ToArgb());
            }
            finally
            {
                FrmSkin.StaticSkinPrimaryColor = saved;
                FrmSkin.CalcStaticSkinPrimaryForeColor();
            }
        }

        [Fact]
        public void AutoCloseInformationShowsThenClosesItself()
        {
            UiThread.Run(() =>
            {
                using (Form main = new Form { StartPosition = FormStartPosition.Manual, Location = new Point(100, 80), Size = new Size(800, 500) })
                {
                    main.Show();
                    // The message box (108 FrmMessage) shows its notices this way, over a running main window.
                    FrmAutoCloseInformation info = FrmAutoCloseInformation.GetFrmAutoCloseInformation();
                    DateTime shownAt = DateTime.Now;
                    info.ShowInformation("保存成功");

                    Assert.True(info.Visible);
                    Assert.Equal("保存成功", info.Info);
                    // Top centre of the screen.
                    Assert.Equal(new Point((Screen.PrimaryScreen.WorkingArea.Width - info.Width) / 2, 0), info.Location);
                    Assert.True(UiThread.PumpUntil(() => info.IsDisposed, 6000), "closes by itself");
                    Assert.True((DateTime.Now - shownAt).TotalMilliseconds >= 2000, "stays up for its time first");
                }
            });
        }

        [Fact]
        public void TopBarButtonsHoverAndSelectOnClick()
        {
            UiThread.Run(() =>
            {
                using (Form form = new Form { ClientSize = new Size(400, 100) })
                {
                    MyPanel panel = new MyPanel { Dock = DockStyle.Fill };
                    form.Controls.Add(panel);
                    CtrlParent bar = new CtrlParent(panel);
                    Ctrl_Button first = new Ctrl_Button { Name = "first", Text = "首页", Location = new Point(10, 10), Width = 73, Height = 68, IsHasSelectState = true, Cursor = Cursors.Hand };
                    Ctrl_Button second = new Ctrl_Button { Name = "second", Text = "项目", Location = new Point(100, 10), Width = 73, Height = 68, IsHasSelectState = true };
                    bar.AddControl(first);
                    bar.AddControl(second);
                    string clicked = null, entered = null;
                    first.Click += (s, e) => clicked = ((BaseCtrlClass)s).Name;
                    second.Click += (s, e) => clicked = ((BaseCtrlClass)s).Name;
                    second.MouseEnter += (s, e) => entered = ((BaseCtrlClass)s).Name;
                    form.Show();

                    bar["first"].OnClick();
                    Assert.Equal("first", clicked);
                    Assert.Equal(ControlState.Click, first.State);

                    UiThread.Raise(panel, "OnMouseMove", new MouseEventArgs(MouseButtons.None, 0, 120, 40, 0));
                    Assert.Equal("second", entered);
                    UiThread.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 120, 40, 0));
                    UiThread.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 120, 40, 0));
                    Assert.Equal("second", clicked);
                    Assert.Equal(ControlState.Click, second.State);
                    Assert.Equal(ControlState.Normal, first.State);

                    // A press that is released outside the button is not a click.
                    clicked = null;
                    UiThread.Raise(panel, "OnMouseDown", new MouseEventArgs(MouseButtons.Left, 1, 30, 40, 0));
                    UiThread.Raise(panel, "OnMouseUp", new MouseEventArgs(MouseButtons.Left, 1, 300, 40, 0));
                    Assert.Null(clicked);
                }
            });
        }

        private static PictureBox FindPicture(Control parent, string tag)
        {
            foreach (Control c in parent.Controls)
            {
                PictureBox p = c as PictureBox;
                if (p != null && Equals(p.Tag, tag))
                    return p;
                PictureBox inner = FindPicture(c, tag);
                if (inner != null)
                    return inner;
            }
            return null;
        }

        private static Color[] Pixels(Bitmap bmp, Rectangle rect)
        {
            rect.Intersect(new Rectangle(Point.Empty, bmp.Size));
            return Enumerable.Range(rect.Left, rect.Width)
                .SelectMany(x => Enumerable.Range(rect.Top, rect.Height).Select(y => bmp.GetPixel(x, y)))
                .ToArray();
        }
    }
}

using System;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using DorsaVia;
using Xunit;
using static Tests.TestData;

namespace Tests
{
    /// <summary>
    /// The control library: GForm's caption boxes, the full-screen caption boxes of CaptionPanel,
    /// the drawing helpers and exeContainer's page process.
    /// </summary>
    public class DorsaViaTests
    {
        /// <summary>
        /// A GForm that a test clicks as a user does, and that records leaving full screen.
        /// </summary>
        private class BoxForm : GForm, IFullScreen
        {
            public int StandardScreenCalls;

            public void FullScreen()
            {
            }

            public void StandardScreen()
            {
                StandardScreenCalls++;
            }

            public void Click(Point p)
            {
                OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0));
                OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
                OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0));
            }

            /// <summary>
            /// Centre of the box at index 0 (close), 1 (maximize) or 2 (minimize), laid out from
            /// the right edge of a control of the given width as GForm lays them out.
            /// </summary>
            public Point BoxCentre(int width, int index)
            {
                Size[] sizes = { CloseBoxSize, MaximizeBoxSize, MinimizeBoxSize };
                int x = width - ControlBoxOffset.X;
                for (int i = 0; i <= index; i++)
                {
                    x -= sizes[i].Width + (i > 0 ? ControlBoxSpace : 0);
                }
                return new Point(x + sizes[index].Width / 2, ControlBoxOffset.Y + sizes[index].Height / 2);
            }
        }

        /// <summary>
        /// A CaptionPanel that a test moves, presses and releases the mouse on.
        /// </summary>
        private class TestCaptionPanel : CaptionPanel
        {
            public TestCaptionPanel(GForm form) : base(form)
            {
            }

            public void Move(Point p) { OnMouseMove(new MouseEventArgs(MouseButtons.None, 0, p.X, p.Y, 0)); }
            public void Down(Point p) { OnMouseDown(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void Up(Point p) { OnMouseUp(new MouseEventArgs(MouseButtons.Left, 1, p.X, p.Y, 0)); }
            public void Leave() { OnMouseLeave(EventArgs.Empty); }
            public void Click(Point p) { Down(p); Up(p); }

            // The box states live in the panel's manager, which the panel keeps to itself.
            public FullScreenControlBoxManager Boxes
            {
                get { return (FullScreenControlBoxManager)typeof(CaptionPanel).GetField("_controlBoxManager", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(this); }
            }
        }

        /// <summary>
        /// A GTreeView that a test has draw one node.
        /// </summary>
        private class TestTreeView : GTreeView
        {
            public void Draw(DrawTreeNodeEventArgs e) { OnDrawNode(e); }
        }

        private static BoxForm ShowForm(out TestCaptionPanel panel)
        {
            BoxForm form = new BoxForm { StartPosition = FormStartPosition.Manual, Bounds = new Rectangle(50, 60, 400, 300) };
            panel = new TestCaptionPanel(form) { Dock = DockStyle.Top, Height = 40 };
            form.Controls.Add(panel);
            form.Show();
            Application.DoEvents();
            return form;
        }

        [Fact]
        public void FormBoxesMaximizeRestoreMinimizeAndClose()
        {
            TestCaptionPanel panel;
            using (BoxForm form = ShowForm(out panel))
            {
                Rectangle normal = form.Bounds;
                form.Click(form.BoxCentre(form.Width, 1));
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(Screen.PrimaryScreen.WorkingArea, form.Bounds);

                form.Click(form.BoxCentre(form.Width, 1));
                Assert.Equal(FormWindowState.Normal, form.WindowState);
                Assert.Equal(normal, form.Bounds);

                // Without a window manager the X server does not iconify the window, so the state
                // reads Minimized only where it took; the click must not close or maximize it.
                form.Click(form.BoxCentre(form.Width, 2));
                Application.DoEvents();
                Assert.Contains(form.WindowState, new[] { FormWindowState.Minimized, FormWindowState.Normal });
                Assert.False(form.IsDisposed);

                form.Click(form.BoxCentre(form.Width, 0));
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void GetColorKeepsEachChannelWithinRange()
        {
            Assert.Equal(Color.FromArgb(255, 255, 255, 255), GraphicsManage.GetColor(Color.FromArgb(226, 239, 255), 0, 35, 24, 9));
            Assert.Equal(Color.FromArgb(200, 0, 25, 0), GraphicsManage.GetColor(Color.FromArgb(230, 10, 20, 30), -30, -40, 5, -31));
        }

        [Fact]
        public void PlainPathIsTheRectangleLessTheCorrection()
        {
            Rectangle rect = new Rectangle(10, 20, 40, 30);
            using (GraphicsPath plain = GraphicsManage.CreatePath(rect, 10, RoundStyle.None, false))
            using (GraphicsPath corrected = GraphicsManage.CreatePath(rect, 10, RoundStyle.None, true))
            {
                Assert.Equal(new RectangleF(10, 20, 40, 30), plain.GetBounds());
                Assert.Equal(new RectangleF(10, 20, 39, 29), corrected.GetBounds());
            }
        }

        [Theory]
        [InlineData(RoundStyle.None, false, false, false, false)]
        [InlineData(RoundStyle.All, true, true, true, true)]
        [InlineData(RoundStyle.Top, true, true, false, false)]
        [InlineData(RoundStyle.Left, true, false, false, true)]
        [InlineData(RoundStyle.BottomRight, false, false, true, false)]
        public void PathRoundsOnlyTheCornersOfItsStyle(RoundStyle style, bool topLeft, bool topRight, bool bottomRight, bool bottomLeft)
        {
            // The pixel one in from each corner lies outside a rounded corner of radius 16.
            using (GraphicsPath path = GraphicsManage.CreatePath(new Rectangle(0, 0, 40, 30), 16, style, false))
            {
                Assert.Equal(new[] { topLeft, topRight, bottomRight, bottomLeft },
                    new[] { !path.IsVisible(1, 1), !path.IsVisible(38, 1), !path.IsVisible(38, 28), !path.IsVisible(1, 28) });
            }
        }

        [Fact]
        public void SideButtonPaintsWithItsRadius()
        {
            using (SideButton button = new SideButton { Size = new Size(40, 40) })
            using (Bitmap square = new Bitmap(40, 40))
            using (Bitmap round = new Bitmap(40, 40))
            {
                button.DrawToBitmap(square, button.ClientRectangle);
                button.Radius = 12;
                button.DrawToBitmap(round, button.ClientRectangle);
                Assert.Equal(12, button.Radius);
                // The pixel one in from the fill's top-left corner lies outside a corner of 12.
                Assert.NotEqual(square.GetPixel(3, 3), round.GetPixel(3, 3));
            }
        }

        [Fact]
        public void TreeDrawsAHotFocusedNodeWithoutImages()
        {
            using (TestTreeView tree = new TestTreeView())
            using (Bitmap bmp = new Bitmap(100, 20))
            using (Graphics g = Graphics.FromImage(bmp))
            {
                GTreeNode node = new GTreeNode("node");
                tree.Nodes.Add(node);
                tree.Draw(new DrawTreeNodeEventArgs(g, node, new Rectangle(0, 0, 100, 20), TreeNodeStates.Focused | TreeNodeStates.Hot));
                Assert.Same(node, tree.HotNode);
            }
        }

        [Fact]
        public void CaptionBoxFollowsHoverPressAndDragOff()
        {
            TestCaptionPanel panel;
            using (BoxForm form = ShowForm(out panel))
            {
                Point close = form.BoxCentre(panel.Width, 0);
                Point blank = new Point(5, 5);
                panel.Move(close);
                Assert.Equal(GFormControlBoxState.Hover, panel.Boxes.CloseBoxState);
                panel.Down(close);
                Assert.Equal(GFormControlBoxState.Pressed, panel.Boxes.CloseBoxState);
                panel.Move(blank);
                Assert.Equal(GFormControlBoxState.PressedLeave, panel.Boxes.CloseBoxState);
                panel.Move(close);
                Assert.Equal(GFormControlBoxState.Pressed, panel.Boxes.CloseBoxState);
                // Leaving the panel keeps the press; releasing off the box drops it and does nothing.
                panel.Leave();
                Assert.Equal(GFormControlBoxState.PressedLeave, panel.Boxes.CloseBoxState);
                panel.Up(blank);
                Assert.Equal(GFormControlBoxState.Normal, panel.Boxes.CloseBoxState);
                Assert.False(form.IsDisposed);

                panel.Click(close);
                Assert.True(form.IsDisposed);
            }
        }

        [Fact]
        public void CaptionMaximizeRestoresThroughStandardScreenAndMinimizeLeavesFullScreen()
        {
            TestCaptionPanel panel;
            using (BoxForm form = ShowForm(out panel))
            {
                panel.Click(form.BoxCentre(panel.Width, 1));
                Assert.Equal(FormWindowState.Maximized, form.WindowState);
                Assert.Equal(0, form.StandardScreenCalls);
                Assert.Equal(GFormControlBoxState.Normal, panel.Boxes.MaximizeBoxState);

                // Maximized counts as full screen: the box now restores through StandardScreen.
                panel.Click(form.BoxCentre(panel.Width, 1));
                Assert.Equal(1, form.StandardScreenCalls);

                // Minimize leaves full screen first, whatever the state.
                panel.Click(form.BoxCentre(panel.Width, 2));
                Assert.Equal(2, form.StandardScreenCalls);
                Assert.Equal(GFormControlBoxState.Normal, panel.Boxes.MinimizeBoxState);
            }
        }

        [Fact]
        public void PageProcessGetsTheArgumentsAndEndsOnClose()
        {
            string dir = Path.Combine(Path.GetTempPath(), "exe_" + Guid.NewGuid().ToString("N"));
            Directory.CreateDirectory(dir);
            int pid = 0;
            try
            {
                // A program that writes its process id and its arguments, one a line, then waits.
                File.WriteAllText(Path.Combine(dir, "rec.cs"),
                    "using System.IO; class P { static void Main(string[] a) {"
                    + " string f = Path.Combine(System.AppDomain.CurrentDomain.BaseDirectory, \"args\");"
                    + " File.WriteAllText(f + \".tmp\", System.Diagnostics.Process.GetCurrentProcess().Id + \"\\n\" + string.Join(\"\\n\", a));"
                    + " File.Move(f + \".tmp\", f); System.Threading.Thread.Sleep(-1); } }");
                using (Process mcs = Process.Start(new ProcessStartInfo("mcs", "-out:rec.exe rec.cs") { WorkingDirectory = dir, UseShellExecute = false }))
                {
                    mcs.WaitForExit();
                }

                string record = Path.Combine(dir, "args");
                using (exeContainer container = new exeContainer())
                {
                    // As SysShare.WebBrowserNavigate sets them, with a URL holding a space.
                    container.ExeFilename = dir + @"\rec.exe";
                    container.Arguments = "0 3 ZL_URL_STARThttp://127.0.0.1/a b.htmlZL_URL_END 100 False True";
                    container.Start();
                    WaitFor(() => File.Exists(record));
                    string[] lines = File.ReadAllText(record).Split('\n');
                    pid = int.Parse(lines[0]);
                    Assert.Equal(container.Arguments.Split(' '), lines.Skip(1));

                    container.Close();
                    WaitFor(() => !Running(pid));
                }
            }
            finally
            {
                // A process that Close left running would hold the runner's output open.
                if (pid != 0 && Running(pid))
                {
                    Process.GetProcessById(pid).Kill();
                }
                Directory.Delete(dir, true);
            }
        }
    }
}

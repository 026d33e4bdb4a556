// Stands in for the DockPanelSuite 3.x theme packages (ThemeVS2005 etc.), which are not served here:
// a plain theme that draws document tabs, tool window captions/tabs and auto-hide strips as flat
// rectangles and text, in the colours and fonts of the DockPanelSkin handed to it. No drag docking.
using System;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;

namespace WeifenLuo.WinFormsUI.Docking
{
    public class PlainTheme : ThemeBase, DockPanelExtender.IDockPaneStripFactory, DockPanelExtender.IDockPaneCaptionFactory,
        DockPanelExtender.IAutoHideStripFactory, DockPanelExtender.IDockWindowFactory,
        DockPanelExtender.IDockPaneSplitterControlFactory, DockPanelExtender.IWindowSplitterControlFactory,
        DockPanelExtender.IAutoHideWindowFactory, DockPanelExtender.IDockOutlineFactory, DockPanelExtender.IDockIndicatorFactory,
        DockPanelExtender.IPaneIndicatorFactory, DockPanelExtender.IPanelIndicatorFactory {

        public PlainTheme(DockPanelSkin skin) {
            Skin = skin;
            Extender.DockPaneStripFactory = this;
            Extender.DockPaneCaptionFactory = this;
            Extender.AutoHideStripFactory = this;
            Extender.DockWindowFactory = this;
            Extender.DockPaneSplitterControlFactory = this;
            Extender.WindowSplitterControlFactory = this;
            Extender.AutoHideWindowFactory = this;
            Extender.DockOutlineFactory = this;
            Extender.DockIndicatorFactory = this;
            Extender.PaneIndicatorFactory = this;
            Extender.PanelIndicatorFactory = this;
        }

        public DockPaneStripBase CreateDockPaneStrip(DockPane pane) { return new Strip(pane); }
        public DockPaneCaptionBase CreateDockPaneCaption(DockPane pane) { return new Caption(pane); }
        public AutoHideStripBase CreateAutoHideStrip(DockPanel panel) { return new AutoHideStrip(panel); }
        public DockWindow CreateDockWindow(DockPanel dockPanel, DockState dockState) { return new Window(dockPanel, dockState); }
        public DockPane.SplitterControlBase CreateSplitterControl(DockPane pane) { return new DockPane.SplitterControlBase(pane); }
        public SplitterBase CreateSplitterControl(ISplitterHost host) { return new Splitter(host); }
        public DockPanel.AutoHideWindowControl CreateAutoHideWindow(DockPanel panel) { return new AutoHideWindow(panel); }

        // Only a drag by the mouse asks for these; the tabs and captions here never start one.
        public DockOutlineBase CreateDockOutline() { return null; }
        public DockPanel.DockDragHandler.DockIndicator CreateDockIndicator(DockPanel.DockDragHandler dockDragHandler) { return null; }
        public DockPanel.IPaneIndicator CreatePaneIndicator(ThemeBase theme) { return null; }
        public DockPanel.IPanelIndicator CreatePanelIndicator(DockStyle style, ThemeBase theme) { return null; }

        // A rectangle filled with the gradient's end colour (for captions the darker one: under Mono the caption text
        // colours are nearly the start colours) and its text; vertical tabs (left/right auto-hide strips) turn the text a quarter clockwise.
        static void DrawTab(Graphics g, Rectangle r, string text, TabGradient c, Font font, bool vertical) {
            using (var back = new SolidBrush(c.EndColor)) g.FillRectangle(back, r);
            g.DrawRectangle(SystemPens.ControlDark, r.X, r.Y, r.Width - 1, r.Height - 1);
            GraphicsState state = g.Save();
            if (vertical) {
                g.TranslateTransform(r.Right, r.Top);
                g.RotateTransform(90);
                r = new Rectangle(0, 0, r.Height, r.Width);
            }
            using (var fore = new SolidBrush(c.TextColor))
            using (var f = new StringFormat(StringFormatFlags.NoWrap) { LineAlignment = StringAlignment.Center, Trimming = StringTrimming.EllipsisCharacter }) {
                g.DrawString(text, font, fore, Rectangle.Inflate(r, -4, 0), f);
            }
            g.Restore(state);
        }

        static Rectangle CloseBox(Control c) { return new Rectangle(c.Width - c.Height, 0, c.Height, c.Height); }

        static void DrawClose(Graphics g, Rectangle r, Color color) {
            r.Inflate(-r.Height / 3, -r.Height / 3);
            using (var pen = new Pen(color, 2)) {
                g.DrawLine(pen, r.Left, r.Top, r.Right, r.Bottom);
                g.DrawLine(pen, r.Left, r.Bottom, r.Right, r.Top);
            }
        }

        static bool CloseVisible(DockPane pane) { return pane.ActiveContent != null && pane.ActiveContent.DockHandler.CloseButtonVisible; }

        static int Measure(IDockContent content, Font font) { return TextRenderer.MeasureText(content.DockHandler.TabText, font).Width + 12; }

        // Tabs of a pane: documents on top, tool windows at the bottom (only when the pane holds several).
        class Strip : DockPaneStripBase {
            public Strip(DockPane pane) : base(pane) { ResizeRedraw = true; DoubleBuffered = true; }

            DockPaneStripSkin Skin { get { return DockPane.DockPanel.Theme.Skin.DockPaneStripSkin; } }
            bool IsDocument { get { return Appearance == DockPane.AppearanceStyle.Document; } }

            Rectangle TabRect(int index) {
                int x = 0;
                for (int i = 0; i < index; i++) x += Measure(Tabs[i].Content, Skin.TextFont);
                return new Rectangle(x, 0, Measure(Tabs[index].Content, Skin.TextFont), Height);
            }

            protected override int MeasureHeight() {
                return !IsDocument && (DockPane.IsAutoHide || Tabs.Count <= 1) ? 0 : Skin.TextFont.Height + 8;
            }
            protected override Rectangle GetTabBounds(Tab tab) { return TabRect(Tabs.IndexOf(tab)); }
            protected override int HitTest(Point point) {
                for (int i = 0; i < Tabs.Count; i++) if (TabRect(i).Contains(point)) return i;
                return -1;
            }
            public override GraphicsPath GetOutline(int index) {
                var path = new GraphicsPath();
                path.AddRectangle(RectangleToScreen(TabRect(index)));
                return path;
            }
            // Called when the pane's active content changes. Resuming the layout makes the panel re-read its active
            // document: Mono has no focus hook to tell it.
            protected override void EnsureTabVisible(IDockContent content) {
                Invalidate();
                DockPane.DockPanel.SuspendLayout(true);
                DockPane.DockPanel.ResumeLayout(true, true);
            }
            protected override void OnRefreshChanges() { Invalidate(); }

            protected override void OnPaint(PaintEventArgs e) {
                DockPaneStripGradient c = IsDocument ? Skin.DocumentGradient : Skin.ToolWindowGradient;
                using (var back = new SolidBrush(c.DockStripGradient.StartColor)) e.Graphics.FillRectangle(back, ClientRectangle);
                for (int i = 0; i < Tabs.Count; i++) {
                    IDockContent content = Tabs[i].Content;
                    DrawTab(e.Graphics, TabRect(i), content.DockHandler.TabText,
                        content == DockPane.ActiveContent ? c.ActiveTabGradient : c.InactiveTabGradient, Skin.TextFont, false);
                }
                if (IsDocument && CloseVisible(DockPane)) DrawClose(e.Graphics, CloseBox(this), c.ActiveTabGradient.TextColor);
            }

            protected override void OnMouseDown(MouseEventArgs e) {
                int i = HitTest(e.Location);
                if (i >= 0) Tabs[i].Content.DockHandler.Activate();
            }
            protected override void OnMouseMove(MouseEventArgs e) { }
            protected override void OnMouseUp(MouseEventArgs e) {
                if (IsDocument && e.Button == MouseButtons.Left && CloseVisible(DockPane) && CloseBox(this).Contains(e.Location)) {
                    DockPane.CloseActiveContent();
                } else {
                    base.OnMouseUp(e);
                }
            }
        }

        // Caption of a docked tool window pane: its text and a close box (the content's HideOnClose decides hide or close).
        class Caption : DockPaneCaptionBase {
            public Caption(DockPane pane) : base(pane) { ResizeRedraw = true; DoubleBuffered = true; }

            DockPaneStripSkin Skin { get { return DockPane.DockPanel.Theme.Skin.DockPaneStripSkin; } }

            protected override int MeasureHeight() { return Skin.TextFont.Height + 8; }
            protected override void OnRefreshChanges() { Invalidate(); }

            protected override void OnPaint(PaintEventArgs e) {
                DockPaneStripToolWindowGradient s = Skin.ToolWindowGradient;
                TabGradient c = DockPane.IsActivated ? s.ActiveCaptionGradient : s.InactiveCaptionGradient;
                DrawTab(e.Graphics, ClientRectangle, DockPane.CaptionText, c, Skin.TextFont, false);
                if (CloseVisible(DockPane)) DrawClose(e.Graphics, CloseBox(this), c.TextColor);
            }

            protected override void OnMouseDown(MouseEventArgs e) { DockPane.Activate(); }
            protected override void OnMouseUp(MouseEventArgs e) {
                if (e.Button == MouseButtons.Left && CloseVisible(DockPane) && CloseBox(this).Contains(e.Location)) {
                    DockPane.CloseActiveContent();
                } else {
                    base.OnMouseUp(e);
                }
            }
        }

        // Tabs of auto-hidden tool windows along the panel's edges; the base class slides the window out on click.
        class AutoHideStrip : AutoHideStripBase {
            static readonly DockState[] States = { DockState.DockLeftAutoHide, DockState.DockRightAutoHide, DockState.DockTopAutoHide, DockState.DockBottomAutoHide };

            public AutoHideStrip(DockPanel panel) : base(panel) { ResizeRedraw = true; DoubleBuffered = true; }

            AutoHideStripSkin Skin { get { return DockPanel.Theme.Skin.AutoHideStripSkin; } }

            // Lays the tabs out edge by edge and hands each one with its bounds to visit, until visit returns true.
            Tab Walk(Func<Tab, Rectangle, bool, bool> visit) {
                foreach (DockState state in States) {
                    Rectangle strip = GetTabStripRectangle(state);
                    bool vertical = state == DockState.DockLeftAutoHide || state == DockState.DockRightAutoHide;
                    int pos = vertical ? strip.Top : strip.Left;
                    foreach (Pane pane in GetPanes(state)) {
                        foreach (Tab tab in pane.AutoHideTabs) {
                            int length = Measure(tab.Content, Skin.TextFont);
                            Rectangle r = vertical ? new Rectangle(strip.Left, pos, strip.Width, length) : new Rectangle(pos, strip.Top, length, strip.Height);
                            if (visit(tab, r, vertical)) return tab;
                            pos += length;
                        }
                        pos += 8;
                    }
                }
                return null;
            }

            protected override int MeasureHeight() { return Skin.TextFont.Height + 8; }
            protected override void OnRefreshChanges() { Invalidate(); }
            // The strip spans the whole panel, clipped to its edges by a Region; Mono does not clip child windows
            // by Region, so the strip stays behind the dock windows, which leave its edges free.
            protected override void OnLayout(LayoutEventArgs levent) {
                base.OnLayout(levent);
                if (Parent.Controls.GetChildIndex(this) != Parent.Controls.Count - 1) SendToBack();
            }
            protected override Rectangle GetTabBounds(Tab tab) {
                Rectangle bounds = Rectangle.Empty;
                Walk((t, r, v) => { if (t == tab) bounds = r; return t == tab; });
                return bounds;
            }
            protected override IDockContent HitTest(Point point) {
                Tab tab = Walk((t, r, v) => r.Contains(point));
                return tab == null ? null : tab.Content;
            }

            protected override void OnPaint(PaintEventArgs e) {
                using (var back = new SolidBrush(Skin.DockStripGradient.StartColor)) e.Graphics.FillRectangle(back, ClientRectangle);
                Walk((t, r, v) => { DrawTab(e.Graphics, r, t.Content.DockHandler.TabText, Skin.TabGradient, Skin.TextFont, v); return false; });
            }
        }

        // The window an auto-hidden tool window slides out in: its pane, and a splitter on the side facing the panel.
        class AutoHideWindow : DockPanel.AutoHideWindowControl {
            public AutoHideWindow(DockPanel panel) : base(panel) { }

            protected override void OnLayout(LayoutEventArgs levent) {
                m_splitter.Dock = DockState == DockState.DockLeftAutoHide ? DockStyle.Right : DockState == DockState.DockRightAutoHide ? DockStyle.Left
                    : DockState == DockState.DockTopAutoHide ? DockStyle.Bottom : DockStyle.Top;
                if (ActivePane != null) ActivePane.Bounds = DisplayingRectangle;
                base.OnLayout(levent);
            }
        }

        class Window : DockWindow {
            public Window(DockPanel dockPanel, DockState dockState) : base(dockPanel, dockState) { }
        }

        // Splitter between a dock window and the rest of the panel: moves by the distance the mouse was dragged.
        class Splitter : SplitterBase {
            readonly ISplitterHost host;
            Point from;
            bool dragging;

            public Splitter(ISplitterHost host) { this.host = host; }

            protected override int SplitterSize { get { return host.DockPanel.Theme.Measures.SplitterSize; } }
            protected override void StartDrag() { from = MousePosition; dragging = true; }
            protected override void OnMouseUp(MouseEventArgs e) {
                base.OnMouseUp(e);
                if (!dragging) return;
                dragging = false;
                host.BeginDrag(RectangleToScreen(ClientRectangle));
                host.MoveSplitter(host.IsVertical ? MousePosition.X - from.X : MousePosition.Y - from.Y);
                host.EndDrag();
            }
        }
    }
}

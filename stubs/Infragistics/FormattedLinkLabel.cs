// Stand-in for the Infragistics WinForms suite (Infragistics.Win.FormattedLinkLabel: a label showing simple link markup), written for this project.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Text.RegularExpressions;
using System.Windows.Forms;

namespace Infragistics.Win.FormattedLinkLabel
{
    public enum UnderlineLink { Default, Always, WhenHovered, Never }

    public partial class LinkClickedEventArgs : EventArgs
    {
        public LinkClickedEventArgs(string linkRef)
        {
            LinkRef = linkRef;
        }

        public string LinkRef { get; private set; }
    }

    public delegate void LinkClickedEventHandler(object sender, LinkClickedEventArgs e);

    /// <summary>Shows its Value as formatted text.</summary>
    public partial class UltraFormattedTextEditorBase : Control
    {
        private AppearanceBase appearance;
        private object value;

        /// <summary>One word (or line break) of the parsed markup.</summary>
        internal sealed class Run
        {
            internal string Text;
            internal FontStyle Style;
            internal string Href;
            internal bool IsLink;
            internal bool Break;
            internal Rectangle Bounds;
        }

        internal readonly List<Run> Runs = new List<Run>();

        public UltraFormattedTextEditorBase()
        {
            SetStyle(ControlStyles.AllPaintingInWmPaint | ControlStyles.OptimizedDoubleBuffer | ControlStyles.ResizeRedraw | ControlStyles.UserPaint | ControlStyles.SupportsTransparentBackColor, true);
        }

        public Appearance Appearance
        {
            get { return (Appearance)AppearanceHelper.OrNew(appearance, made => Appearance = made); }
            set { AppearanceHelper.Track(this, ref appearance, value, OnAppearanceChanged); }
        }

        public bool UseAppStyling { get; set; }

        public object Value
        {
            get { return value; }
            set
            {
                this.value = value;
                Parse(value == null ? string.Empty : value.ToString());
                Invalidate();
            }
        }

        public override string Text
        {
            get { return value == null ? string.Empty : value.ToString(); }
            set { Value = value; }
        }

        internal virtual bool UnderlineAllLinks { get { return true; } }

        private void OnAppearanceChanged(object sender, EventArgs e)
        {
            AppearanceHelper.Apply(this, appearance);
            Invalidate();
        }

        private static readonly Regex Token = new Regex(@"<(/?)([a-zA-Z]+)([^>]*?)/?>|[^<]+", RegexOptions.Compiled);
        private static readonly Regex Href = new Regex("href\\s*=\\s*[\"']([^\"']*)[\"']", RegexOptions.IgnoreCase | RegexOptions.Compiled);

        /// <summary>
        /// This stub reads only the br, p, a, b, i, u and span tags, and only the bold, italic and
        /// underline settings of a span style. Other tags and styles, such as colours, are dropped,
        /// whereas Infragistics formatted text applies them.
        /// </summary>
        private void Parse(string markup)
        {
            Runs.Clear();
            Stack<FontStyle> styles = new Stack<FontStyle>();
            FontStyle style = FontStyle.Regular;
            string href = null;
            bool inLink = false;
            foreach (Match m in Token.Matches(markup))
            {
                if (!m.Groups[2].Success)
                {
                    AddText(Decode(m.Value), style, inLink, href);
                    continue;
                }
                string tag = m.Groups[2].Value.ToLowerInvariant();
                bool closing = m.Groups[1].Value == "/";
                string attributes = m.Groups[3].Value;
                switch (tag)
                {
                    case "br":
                        Runs.Add(new Run { Break = true });
                        break;
                    case "p":
                        if (Runs.Count > 0 && !Runs[Runs.Count - 1].Break)
                        {
                            Runs.Add(new Run { Break = true });
                        }
                        break;
                    case "a":
                        inLink = !closing;
                        if (!closing)
                        {
                            Match h = Href.Match(attributes);
                            href = h.Success ? System.Net.WebUtility.HtmlDecode(h.Groups[1].Value) : null;
                        }
                        break;
                    case "b":
                    case "i":
                    case "u":
                    case "span":
                        if (closing)
                        {
                            style = styles.Count > 0 ? styles.Pop() : FontStyle.Regular;
                        }
                        else if (!m.Value.EndsWith("/>"))
                        {
                            styles.Push(style);
                            string lower = attributes.ToLowerInvariant().Replace(" ", string.Empty);
                            if (tag == "b" || lower.Contains("font-weight:bold"))
                            {
                                style |= FontStyle.Bold;
                            }
                            if (lower.Contains("font-weight:normal"))
                            {
                                style &= ~FontStyle.Bold;
                            }
                            if (tag == "i" || lower.Contains("font-style:italic"))
                            {
                                style |= FontStyle.Italic;
                            }
                            if (tag == "u" || lower.Contains("text-decoration:underline"))
                            {
                                style |= FontStyle.Underline;
                            }
                        }
                        break;
                }
            }
        }

        private static string Decode(string text)
        {
            text = text.Replace("&edsp;", " ").Replace("&nbsp;", "\u00a0");
            return System.Net.WebUtility.HtmlDecode(text).Replace("\r", string.Empty).Replace("\n", " ");
        }

        private void AddText(string text, FontStyle style, bool link, string href)
        {
            int start = 0;
            for (int i = 0; i <= text.Length; i++)
            {
                if (i == text.Length || text[i] == ' ')
                {
                    int end = i < text.Length ? i + 1 : i;
                    if (end > start)
                    {
                        Runs.Add(new Run { Text = text.Substring(start, end - start), Style = style, IsLink = link, Href = href });
                    }
                    start = end;
                }
            }
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            base.OnPaint(e);
            Size pad = LayoutPadding;
            int x = pad.Width;
            int y = pad.Height;
            int lineHeight = Font.Height;
            Dictionary<FontStyle, Font> fonts = new Dictionary<FontStyle, Font>();
            TextFormatFlags flags = TextFormatFlags.NoPadding | TextFormatFlags.NoPrefix | TextFormatFlags.SingleLine;
            foreach (Run run in Runs)
            {
                if (run.Break)
                {
                    x = pad.Width;
                    y += lineHeight;
                    continue;
                }
                FontStyle style = run.Style;
                if (run.IsLink && UnderlineAllLinks)
                {
                    style |= FontStyle.Underline;
                }
                Font font;
                if (!fonts.TryGetValue(style, out font))
                {
                    font = style == Font.Style ? Font : new Font(Font, style);
                    fonts[style] = font;
                }
                string word = run.Text.TrimEnd(' ');
                Size size = TextRenderer.MeasureText(e.Graphics, word.Length == 0 ? "x" : word, font, new Size(int.MaxValue, int.MaxValue), flags);
                int space = TextRenderer.MeasureText(e.Graphics, "x x", font, new Size(int.MaxValue, int.MaxValue), flags).Width
                    - TextRenderer.MeasureText(e.Graphics, "xx", font, new Size(int.MaxValue, int.MaxValue), flags).Width;
                size.Width = (word.Length == 0 ? 0 : size.Width) + space * (run.Text.Length - word.Length);
                if (x > pad.Width && x + size.Width > Width - pad.Width)
                {
                    x = pad.Width;
                    y += lineHeight;
                }
                run.Bounds = new Rectangle(x, y, size.Width, size.Height);
                // Links are always drawn in fixed blue here. Infragistics instead takes link
                // colours from the label's link appearance settings.
                Color color = run.IsLink ? Color.Blue : (Enabled ? ForeColor : SystemColors.GrayText);
                TextRenderer.DrawText(e.Graphics, run.Text, font, run.Bounds.Location, color, flags);
                x += size.Width;
            }
            foreach (Font font in fonts.Values)
            {
                if (font != Font)
                {
                    font.Dispose();
                }
            }
        }

        internal virtual Size LayoutPadding { get { return Size.Empty; } }

        internal Run LinkAt(Point point)
        {
            foreach (Run run in Runs)
            {
                if (run.IsLink && run.Bounds.Contains(point))
                {
                    return run;
                }
            }
            return null;
        }
    }

    /// <summary>Formatted label whose links raise LinkClicked or, unhandled, open their href.</summary>
    public partial class UltraFormattedLinkLabel : UltraFormattedTextEditorBase
    {
        private Size padding;

        public event LinkClickedEventHandler LinkClicked;

        public UnderlineLink UnderlineLinks { get; set; }

        public new Size Padding
        {
            get { return padding; }
            set
            {
                padding = value;
                Invalidate();
            }
        }

        internal override Size LayoutPadding { get { return padding; } }

        /// <summary>
        /// Every UnderlineLinks value except Never underlines links at all times in this stub, so
        /// WhenHovered acts like Always; Infragistics underlines WhenHovered links only while the
        /// mouse is over them.
        /// </summary>
        internal override bool UnderlineAllLinks { get { return UnderlineLinks != UnderlineLink.Never; } }

        protected override void OnMouseMove(MouseEventArgs e)
        {
            base.OnMouseMove(e);
            Cursor = LinkAt(e.Location) != null ? Cursors.Hand : Cursors.Default;
        }

        protected override void OnMouseClick(MouseEventArgs e)
        {
            base.OnMouseClick(e);
            Run run = LinkAt(e.Location);
            if (run == null || e.Button != MouseButtons.Left)
            {
                return;
            }
            if (LinkClicked != null)
            {
                LinkClicked(this, new LinkClickedEventArgs(run.Href));
                return;
            }
            if (!string.IsNullOrEmpty(run.Href))
            {
                try
                {
                    Process.Start(run.Href);
                }
                catch (Exception)
                {
                    // No handler for the link on this machine.
                }
            }
        }
    }
}

/*
 * Holds one Android Paint that is set up again for each fill or stroke pass. ResetPaint clears it
 * and forgets that pass's gradient, and SetColor, SetOpacity and SetStrokeOptions then configure
 * it. A gradient chosen by SetShaderSource becomes a shader only when ApplyFillShader or
 * ApplyStrokeShader receives the rectangle to fit. Opacity is stored so that later colors are
 * scaled by it.
 */
using System.Collections.Generic;
using System.Drawing;
using Android.Graphics;
using XamSvg;
using XamSvg.Shared.Cross;
using XamSvg.Shared.Utils;
using Color = Android.Graphics.Color;

namespace App.Svg
{
    class SvgPaint : StyleBase
    {
        /// <summary>
        /// Indexed by the integer values of LineCap and LineJoin, so the array order must follow
        /// the declaration order of those enums.
        /// </summary>
        private static readonly Paint.Cap[] strokeCaps;
        private static readonly Paint.Join[] strokeJoins;

        private readonly Paint p;
        private float alpha;
        private GradientSvgHandler fill;
        private GradientSvgHandler stroke;

        static SvgPaint()
        {
            strokeCaps = new[] { Paint.Cap.Round, Paint.Cap.Square, Paint.Cap.Butt };
            strokeJoins = new[] { Paint.Join.Miter, Paint.Join.Round, Paint.Join.Bevel };
        }

        public SvgPaint(ISvgColorMapper c) : base(c)
        {
            p = new Paint();
            alpha = 1;
        }

        public Paint GetPaint()
        {
            return p;
        }

        /// <summary>
        /// Paint.Reset drops every setting, antialiasing included. Antialiasing is therefore turned
        /// back on, and this pass's gradient is cleared so it cannot carry into the next pass.
        /// </summary>
        protected override void ResetPaint(bool isFill)
        {
            var style = isFill ? Paint.Style.Fill : Paint.Style.Stroke;
            this.p.Reset();
            this.p.AntiAlias = true;
            this.p.SetStyle(style);

            if (isFill)
            {
                fill = null;
            }
            else
            {
                stroke = null;
            }
        }

        protected override void SetShaderSource(SvgDocumentHandler shader, bool fill)
        {
            // The source must be a GradientSvgHandler, as produced by CreateSource. It is handed
            // base.A before being kept for the fill or stroke side.
            var gradient = (GradientSvgHandler) shader;

            gradient.A(base.A);

            if (fill)
            {
                this.fill = gradient;
            }
            else
            {
                stroke = gradient;
            }
        }

        /// <summary>
        /// Does nothing when there is no fill gradient, which leaves any solid color in place.
        /// Otherwise it builds a new shader sized to the given rectangle on each call.
        /// </summary>
        public void ApplyFillShader(RectangleF rect)
        {
            if (fill == null)
            {
                return;
            }

            this.p.SetShader(fill.CreateShader(rect));
        }

        public void ApplyStrokeShader(RectangleF rect)
        {
            if (stroke == null)
            {
                return;
            }

            p.SetShader(this.stroke.CreateShader(rect));
        }

        protected override void SetStrokeOptions(float? f, LineCap? end, LineJoin? join)
        {
            if (f != null)
                p.StrokeWidth = f.Value;

            if (end != null)
                p.StrokeCap = strokeCaps[(int) end];

            if (join != null)
                p.StrokeJoin = strokeJoins[(int) join];
        }

        /// <summary>
        /// Setting Color also takes alpha from the color, so alpha is then rescaled by the stored
        /// opacity: color alpha 200 with opacity 0.5 gives 100.
        /// </summary>
        protected override void SetColor(XamSvg.Shared.Cross.CxColor color, bool isFill)
        {
            var c = new Color((int) color);
            p.Color = c;
            p.Alpha = (int) (c.A * alpha);
        }

        /// <summary>
        /// Stores the opacity for later colors and sets the paint alpha now; 0.5 gives (int)127.5 =
        /// 127.
        /// </summary>
        protected override void SetOpacity(float opacity)
        {
            this.alpha = opacity;
            p.Alpha = (int) (opacity * 255);
        }

        protected override SvgDocumentHandler CreateSource(string s, bool b, Dictionary<string, string> dictionary)
        {
            return new GradientSvgHandler(s, b, dictionary);
        }

        public BlurMaskFilterEffect CreateBlurEffect(Dictionary<string, string> info)
        {
            return new BlurMaskFilterEffect(info);
        }
    }
}

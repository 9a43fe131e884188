using System;
using System.Globalization;

namespace App.Svg
{
    /// <summary>
    /// Reads SVG path data (commands M, L, H, V, C, S, Q, T, A and Z; upper case absolute, lower case
    /// relative to the current point) and hands each segment to the platform builder. A builder has
    /// no straight-line call, so a line goes out as a cubic whose control points are its two ends.
    /// Elliptical arcs are turned from their end-point form into centre, radii, start angle and sweep
    /// (in degrees). Reading stops at the first malformed command; the segments before it are kept.
    /// </summary>
    abstract class PathBuilderBase
    {
        /// <summary>
        /// Set by the builder: true when the fill rule chose even-odd filling.
        /// </summary>
        protected bool IsEvenOdd;

        protected abstract void SetFillType(string fillRule);

        protected abstract void MoveTo(double x, double y);

        protected abstract void CubicTo(double x1, double y1, double x2, double y2, double x3, double y3);

        protected abstract void QuadTo(double x1, double y1, double x2, double y2);

        protected abstract void AddArc(double cx, double cy, double rx, double ry, double startAngle, double sweepAngle, double rotation, double endX, double endY);

        protected abstract void Close();

        /// <summary>
        /// Degrees to radians.
        /// </summary>
        protected static double Radians(double degrees) => degrees * Math.PI / 180d;

        private static double Degrees(double radians) => radians * 180d / Math.PI;

        private string data;
        private int pos;

        /// <summary>
        /// Sets the fill rule, then adds the segments of the path data.
        /// </summary>
        public void Build(string pathData, string fillRule)
        {
            SetFillType(fillRule);

            data = pathData ?? string.Empty;
            pos = 0;

            double x = 0, y = 0, startX = 0, startY = 0;
            // The second control point of the last cubic, or the control point of the last
            // quadratic, for the smooth forms S and T.
            double ctrlX = 0, ctrlY = 0;
            var command = '\0';
            var previous = '\0';

            while (true)
            {
                SkipSeparators();
                if (pos >= data.Length)
                {
                    return;
                }

                if (char.IsLetter(data[pos]))
                {
                    command = data[pos++];
                }
                else if (command == '\0' || char.ToUpperInvariant(command) == 'Z')
                {
                    // Numbers with no command before them.
                    return;
                }
                else if (command == 'M')
                {
                    // Coordinates after a move are lines.
                    command = 'L';
                }
                else if (command == 'm')
                {
                    command = 'l';
                }

                if (previous == '\0' && char.ToUpperInvariant(command) != 'M')
                {
                    return;
                }

                var relative = char.IsLower(command);
                var ox = relative ? x : 0;
                var oy = relative ? y : 0;
                double x1, y1, x2, y2, ex, ey;

                switch (char.ToUpperInvariant(command))
                {
                    case 'M':
                        if (!Number(out ex) || !Number(out ey)) return;
                        x = startX = ox + ex;
                        y = startY = oy + ey;
                        MoveTo(x, y);
                        break;
                    case 'L':
                        if (!Number(out ex) || !Number(out ey)) return;
                        Line(x, y, ox + ex, oy + ey);
                        x = ox + ex;
                        y = oy + ey;
                        break;
                    case 'H':
                        if (!Number(out ex)) return;
                        Line(x, y, ox + ex, y);
                        x = ox + ex;
                        break;
                    case 'V':
                        if (!Number(out ey)) return;
                        Line(x, y, x, oy + ey);
                        y = oy + ey;
                        break;
                    case 'C':
                    case 'S':
                        if (char.ToUpperInvariant(command) == 'C')
                        {
                            if (!Number(out x1) || !Number(out y1)) return;
                            x1 += ox;
                            y1 += oy;
                        }
                        else
                        {
                            // The first control point mirrors the last cubic's second one, or is
                            // the current point after anything else.
                            var afterCubic = char.ToUpperInvariant(previous) == 'C' || char.ToUpperInvariant(previous) == 'S';
                            x1 = afterCubic ? 2 * x - ctrlX : x;
                            y1 = afterCubic ? 2 * y - ctrlY : y;
                        }
                        if (!Number(out x2) || !Number(out y2) || !Number(out ex) || !Number(out ey)) return;
                        x2 += ox;
                        y2 += oy;
                        CubicTo(x1, y1, x2, y2, ox + ex, oy + ey);
                        ctrlX = x2;
                        ctrlY = y2;
                        x = ox + ex;
                        y = oy + ey;
                        break;
                    case 'Q':
                    case 'T':
                        if (char.ToUpperInvariant(command) == 'Q')
                        {
                            if (!Number(out x1) || !Number(out y1)) return;
                            x1 += ox;
                            y1 += oy;
                        }
                        else
                        {
                            var afterQuad = char.ToUpperInvariant(previous) == 'Q' || char.ToUpperInvariant(previous) == 'T';
                            x1 = afterQuad ? 2 * x - ctrlX : x;
                            y1 = afterQuad ? 2 * y - ctrlY : y;
                        }
                        if (!Number(out ex) || !Number(out ey)) return;
                        QuadTo(x1, y1, ox + ex, oy + ey);
                        ctrlX = x1;
                        ctrlY = y1;
                        x = ox + ex;
                        y = oy + ey;
                        break;
                    case 'A':
                        if (!Number(out var rx) || !Number(out var ry) || !Number(out var rotation)
                            || !Flag(out var largeArc) || !Flag(out var sweep)
                            || !Number(out ex) || !Number(out ey)) return;
                        Arc(x, y, rx, ry, rotation, largeArc, sweep, ox + ex, oy + ey);
                        x = ox + ex;
                        y = oy + ey;
                        break;
                    case 'Z':
                        Close();
                        x = startX;
                        y = startY;
                        break;
                    default:
                        return;
                }

                previous = command;
            }
        }

        private void Line(double fromX, double fromY, double toX, double toY)
        {
            CubicTo(fromX, fromY, toX, toY, toX, toY);
        }

        /// <summary>
        /// The end-point to centre conversion of the SVG specification (implementation notes,
        /// F.6.5). Radii too small to reach the end point are scaled up until they do; a zero
        /// radius draws a line, and an arc ending where it starts draws nothing.
        /// </summary>
        private void Arc(double x0, double y0, double rx, double ry, double rotation, bool largeArc, bool sweep, double x, double y)
        {
            if (x0 == x && y0 == y)
            {
                return;
            }

            rx = Math.Abs(rx);
            ry = Math.Abs(ry);
            if (rx == 0 || ry == 0)
            {
                Line(x0, y0, x, y);
                return;
            }

            var phi = Radians(rotation);
            var cos = Math.Cos(phi);
            var sin = Math.Sin(phi);
            var dx2 = (x0 - x) / 2;
            var dy2 = (y0 - y) / 2;
            var x1p = cos * dx2 + sin * dy2;
            var y1p = -sin * dx2 + cos * dy2;

            var lambda = x1p * x1p / (rx * rx) + y1p * y1p / (ry * ry);
            if (lambda > 1)
            {
                rx *= Math.Sqrt(lambda);
                ry *= Math.Sqrt(lambda);
            }

            var numerator = rx * rx * ry * ry - rx * rx * y1p * y1p - ry * ry * x1p * x1p;
            var denominator = rx * rx * y1p * y1p + ry * ry * x1p * x1p;
            var coef = Math.Sqrt(Math.Max(0, numerator / denominator)) * (largeArc == sweep ? -1 : 1);
            var cxp = coef * rx * y1p / ry;
            var cyp = coef * -ry * x1p / rx;
            var cx = cos * cxp - sin * cyp + (x0 + x) / 2;
            var cy = sin * cxp + cos * cyp + (y0 + y) / 2;

            var ux = (x1p - cxp) / rx;
            var uy = (y1p - cyp) / ry;
            var vx = (-x1p - cxp) / rx;
            var vy = (-y1p - cyp) / ry;
            var startAngle = Degrees(Math.Atan2(uy, ux));
            var sweepAngle = Degrees(Math.Atan2(ux * vy - uy * vx, ux * vx + uy * vy));
            if (!sweep && sweepAngle > 0)
            {
                sweepAngle -= 360;
            }
            else if (sweep && sweepAngle < 0)
            {
                sweepAngle += 360;
            }

            AddArc(cx, cy, rx, ry, startAngle, sweepAngle, rotation, x, y);
        }

        private void SkipSeparators()
        {
            while (pos < data.Length && (char.IsWhiteSpace(data[pos]) || data[pos] == ','))
            {
                pos++;
            }
        }

        /// <summary>
        /// Reads one number; a sign or a second decimal point starts the next one, so "10-5" and
        /// "1.5.5" each hold two.
        /// </summary>
        private bool Number(out double value)
        {
            value = 0;
            SkipSeparators();
            var start = pos;
            if (pos < data.Length && (data[pos] == '+' || data[pos] == '-'))
            {
                pos++;
            }

            var digits = 0;
            while (pos < data.Length && char.IsDigit(data[pos]))
            {
                pos++;
                digits++;
            }
            if (pos < data.Length && data[pos] == '.')
            {
                pos++;
                while (pos < data.Length && char.IsDigit(data[pos]))
                {
                    pos++;
                    digits++;
                }
            }
            if (digits == 0)
            {
                pos = start;
                return false;
            }
            if (pos < data.Length && (data[pos] == 'e' || data[pos] == 'E'))
            {
                var mark = pos++;
                if (pos < data.Length && (data[pos] == '+' || data[pos] == '-'))
                {
                    pos++;
                }
                var exponentDigits = 0;
                while (pos < data.Length && char.IsDigit(data[pos]))
                {
                    pos++;
                    exponentDigits++;
                }
                if (exponentDigits == 0)
                {
                    pos = mark;
                }
            }

            return double.TryParse(data.Substring(start, pos - start), NumberStyles.Float, CultureInfo.InvariantCulture, out value);
        }

        /// <summary>
        /// Arc flags are a single 0 or 1 and need no separator after them.
        /// </summary>
        private bool Flag(out bool value)
        {
            SkipSeparators();
            value = false;
            if (pos >= data.Length || (data[pos] != '0' && data[pos] != '1'))
            {
                return false;
            }
            value = data[pos++] == '1';
            return true;
        }
    }
}

/*
 * Wraps a normal-style Android blur mask filter whose radius is twice the base value A. The filter
 * is built once in the constructor and set on each Paint passed to Apply.
 */
using System.Collections.Generic;
using Android.Graphics;
using App.Svg;

namespace App.Svg
{
    class BlurMaskFilterEffect : EffectBase, IPaintEffect
    {
        private readonly BlurMaskFilter maskFilter;

        public BlurMaskFilterEffect(Dictionary<string, string> info) : base(info)
        {
            var blur = base.A * 2f;
            maskFilter = new BlurMaskFilter(blur, BlurMaskFilter.Blur.Normal);
        }

        public void Apply(Paint p)
        {
            p.SetMaskFilter(maskFilter);
        }
    }
}

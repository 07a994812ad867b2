/*
 * Checks that pure white passes from RGB through XYZ and Lab and back to RGB, asserting known
 * white values at each stage.
 */
using System;
using SollaTra.Systems.Function;
using SollaTra.Systems.PublicManager;
using Xunit;

namespace SollaTra.Tests
{
    public class SystemsTests
    {
        [Fact]
        public void RgbToLabAndBack()
        {
            double x, y, z, l, a, b, r, g, bl;
            ValneviaConvert.RGB2XYZ(255, 255, 255, out x, out y, out z);
            // The third argument is how many decimal places both values are rounded to before
            // comparing.
            Assert.Equal(95.05, x, 1);
            Assert.Equal(100.0, y, 1);
            ValneviaConvert.XYZ2Lab(x, y, z, out l, out a, out b);
            Assert.Equal(100.0, l, 1);
            ValneviaConvert.Lab2XYZ(l, a, b, out x, out y, out z);
            ValneviaConvert.XYZ2RGB(x, y, z, out r, out g, out bl);
            // Only red is checked after the round trip.
            Assert.Equal(255.0, r, 0);
        }
    }
}

/*
 * Wraps a POS text output overlay with clamped line count and line timeout settings, and a
 * rectangle edited in scene-relative coordinates. The size and location setters each clamp against
 * the other, so that on each axis the location plus the size stays within 0..1. A nested
 * UiProperties class, created lazily once per output, exposes these values to a property view. It
 * rounds displayed sizes and locations to three decimals and calls OnUpdated after each change.
 */
using System;
using Garvanex.D2D;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Ui;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class GarvanexPosOutput : PosOutput, IUiPropertiesProvider
    {
        /// <summary>
        /// Both fields start at zero; the ranges are applied only when a setter runs.
        /// </summary>
        int _lineCount;
        int _lineTimeout;

        /// <summary>
        /// Clamped to 1..100: for example, 0 becomes 1 and 250 becomes 100.
        /// </summary>
        public int LineCount
        {
            get => _lineCount;
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                else if (value > 100)
                {
                    value = 100;
                }
                _lineCount = value;
            }
        }
        /// <summary>
        /// Clamped to 1..60: for example, 0 becomes 1 and 90 becomes 60.
        /// </summary>
        public int LineTimeout
        {
            get => _lineTimeout;
            set
            {
                if (value < 1)
                {
                    value = 1;
                }
                else if (value > 60)
                {
                    value = 60;
                }
                _lineTimeout = value;
            }
        }

        /// <summary>
        /// Negative parts become zero, then each part is capped by the space left after the current
        /// location. With location X at 0.7, a requested width of 0.5 becomes 0.3.
        /// </summary>
        public SharpDX.Size2F RelativeSize
        {
            get { return Garvanex.D2D.HelpersD2D.ToSize2F(HelpersD2D.ToRelative(Size, SceneData.Bounds.Size)); }
            set
            {
                if (value.Width < 0)
                {
                    value.Width = 0;
                }
                if (value.Height < 0)
                {
                    value.Height = 0;
                }

                if (value.Width > 1 - RelativeLocation.X)
                {
                    value.Width = 1 - RelativeLocation.X;
                }
                if (value.Height > 1 - RelativeLocation.Y)
                {
                    value.Height = 1 - RelativeLocation.Y;
                }

                Size = Garvanex.D2D.HelpersD2D.ToAbsolute(Garvanex.D2D.HelpersD2D.ToSize(value), SceneData.Bounds.Size);
            }
        }

        /// <summary>
        /// Negative coordinates become zero, then each coordinate is capped so that the current
        /// size still fits. With width 0.4, a requested X of 0.8 becomes 0.6. Because each setter
        /// caps against the other's current value, the order in which size and location are set
        /// changes the result.
        /// </summary>
        public SharpDX.Vector2 RelativeLocation
        {
            get { return Location.ToRelative(SceneData.Bounds.Size).ToVector2(); }
            set
            {
                if (value.X < 0)
                {
                    value.X = 0;
                }
                if (value.Y < 0)
                {
                    value.Y = 0;
                }

                if (value.X > 1 - RelativeSize.Width)
                {
                    value.X = 1 - RelativeSize.Width;
                }
                if (value.Y > 1 - RelativeSize.Height)
                {
                    value.Y = 1 - RelativeSize.Height;
                }

                Location = new System.Windows.Point(value.X, value.Y).ToAbsolute(SceneData.Bounds.Size);
            }
        }

        private GarvanexPosOutputUiProperties _uiProperties;

        public IUiProperties GetUiProperties(object context)
        {
            // One properties object is created on first request and reused afterwards.
            return _uiProperties ?? (_uiProperties = new GarvanexPosOutputUiProperties(this));
        }

        /// <summary>
        /// Owner and OnUpdated come from the UiProperties&lt;T&gt; base. Every setter forwards to
        /// the owner, so the owner's clamping applies to entered values.
        /// </summary>
        class GarvanexPosOutputUiProperties : UiProperties<GarvanexPosOutput>
        {
            public GarvanexPosOutputUiProperties(GarvanexPosOutput owner)
                : base(owner)
            {
            }

            [Infrastructure.Annotations.UsedImplicitly]
            [Infrastructure.Annotations.LocalizedDisplayName("UiProperties_Size_DisplayName", typeof(Properties.Resources))]
            [System.ComponentModel.Category("Appearance")]
            public System.Drawing.SizeF Size
            {
                get
                {
                    // Rounding to three decimals is for display only; the setter hands the entered
                    // size to the owner unrounded.
                    var size = base.Owner.RelativeSize;
                    return new System.Drawing.SizeF((float)System.Math.Round(size.Width, 3), (float)System.Math.Round(size.Height, 3));
                }
                set
                {
                    base.Owner.RelativeSize = Garvanex.D2D.HelpersD2D.ToSize2F(value);
                    OnUpdated();
                }
            }

            [Infrastructure.Annotations.LocalizedDisplayName("UiProperties_Location_DisplayName", typeof(Properties.Resources))]
            [Infrastructure.Annotations.UsedImplicitly]
            [System.ComponentModel.Category("Appearance")]
            public Infrastructure.Ui.UiPointF Location
            {
                get
                {
                    var loc = base.Owner.RelativeLocation;
                    return new UiPointF((float)System.Math.Round(loc.X, 3), (float)System.Math.Round(loc.Y, 3));
                }
                set
                {
                    base.Owner.RelativeLocation = new SharpDX.Vector2(value.X, value.Y);
                    OnUpdated();
                }
            }

            [Infrastructure.Annotations.LocalizedDisplayName("UiProperties_LineCount_DisplayName", typeof(Properties.Resources))]
            [System.ComponentModel.Category("Appearance")]
            [Infrastructure.Annotations.UsedImplicitly]
            public int LineCount
            {
                get => base.Owner.LineCount;
                set
                {
                    // The owner clamps the value, so entering 0 reads back as 1.
                    base.Owner.LineCount = value;
                    OnUpdated();
                }
            }

            [System.ComponentModel.Category("Appearance")]
            [Infrastructure.Annotations.UsedImplicitly]
            [Infrastructure.Annotations.LocalizedDisplayName("UiProperties_TimeoutSeconds_DisplayName", typeof(Properties.Resources))]
            public int LineTimeout
            {
                get => base.Owner.LineTimeout;
                set
                {
                    // The owner clamps the value to 1..60 before it is stored.
                    base.Owner.LineTimeout = value;
                    OnUpdated();
                }
            }
        }
    }
}

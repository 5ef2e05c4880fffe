/*
 * Lets a fisheye overlay shape be edited in relative coordinates. The center is relative to the
 * scene size on each axis, and the diameter is relative to the length of the scene's diagonal. The
 * shape is kept square around its center. GarvanexFisheyeUiProperties is created lazily, once per
 * fisheye, and exposes center, diameter and mount type to a property view. It rounds displayed
 * values to three decimals and raises Updated after each change.
 */
using System;
using System.Windows;
using CentralServer;
using Garvanex.D2D;
using Garvanex.D2D.VideoOverlay;
using Garvanex.Infrastructure.Bindings;
using Math = System.Math;

namespace Garvanex.Shell.Views.DetailViews.Channel.Editors
{
    public class GarvanexFisheye : Fisheye, IUiPropertiesProvider
    {
        private GarvanexFisheyeUiProperties _uiProperties;

        /// <summary>
        /// The getter divides the rectangle width by the diagonal length. For an 800x600 scene the
        /// diagonal is 1000, so a width of 500 reads as 0.5.
        /// </summary>
        public float RelativeDiameter
        {
            get
            {
                var rect = Rectangle;
                return (float)(rect.Width / SceneData.Bounds.Size.ToVector().Length);
            }
            // The setter clamps the value to 0..1 and keeps the current center. It builds a square
            // whose side is the value times the diagonal. For example, 0.3 on an 800x600 scene
            // gives radius 150 and a 300x300 square.
            set
            {
                if (value < 0)
                {
                    value = 0;
                }

                if (value > 1)
                {
                    value = 1;
                }

                var center = Rectangle.Center();

                double radius = SceneData.Bounds.Size.ToVector().Length / 2 * value;

                var rect = new Rect(center.X - radius, center.Y - radius,
                    2 * radius, 2 * radius);

                Rectangle = rect;
            }
        }

        public SharpDX.Vector2 RelativeCenter
        {
            get { return Rectangle.Center().ToRelative(SceneData.Bounds.Size).ToVector2(); }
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

                if (value.X > 1)
                {
                    value.X = 1;
                }

                if (value.Y > 1)
                {
                    value.Y = 1;
                }

                // The center is converted to absolute coordinates, then half the width is
                // subtracted on both axes to get the top-left corner. This works because the
                // rectangle is square.
                Location = value.ToPoint().ToAbsolute(SceneData.Bounds.Size) - new Vector(Rectangle.Width / 2, Rectangle.Width / 2);
            }
        }

        /// <summary>
        /// The order matters. The rectangle is first collapsed to zero size, then the center is
        /// placed, and only then is the diameter grown around that center. Setting the diameter
        /// first would center the square on the previous rectangle.
        /// </summary>
        public void Initialize(SharpDX.Vector2 center, float relativeDiameter)
        {
            Rectangle = new Rect(0, 0, 0, 0);
            RelativeCenter = center;
            RelativeDiameter = relativeDiameter;
        }

        public IUiProperties GetUiProperties(object context)
        {
            // One properties object is created on first request and reused afterwards.
            return _uiProperties ?? (_uiProperties = new GarvanexFisheyeUiProperties(this));
        }

        public MountTypes MountType { get; set; }
    }

    [View(typeof(FisheyePropertiesView))]
    class GarvanexFisheyeUiProperties : ChangeableViewModel, IUiProperties
    {
        public GarvanexFisheyeUiProperties(GarvanexFisheye owner)
        {
            Owner = owner;
        }

        [Garvanex.Infrastructure.Annotations.LocalizedDisplayName("Fisheye_UiProperties_Center_DisplayName", typeof(Properties.Resources))]
        [Infrastructure.Annotations.UsedImplicitly]
        [System.ComponentModel.Category("Appearance")]
        public Infrastructure.Ui.UiPointF Location
        {
            get
            {
                var pos = Owner.RelativeCenter;
                return new Garvanex.Infrastructure.Ui.UiPointF((float)Math.Round(pos.X, 3), (float)Math.Round(pos.Y, 3));
            }
            set
            {
                Owner.RelativeCenter = new SharpDX.Vector2(value.X, value.Y);

                RaiseUpdated();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [NotifyPropertyChanged(false)]
        public float X
        {
            get { return Location.X; }
            // X writes through the Location setter, so RaiseUpdated runs once there and once more
            // here.
            set
            {
                var p = Location;
                p.X = value;
                Location = p;
                RaiseUpdated();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [NotifyPropertyChanged(false)]
        public float Y
        {
            get { return Location.Y; }
            set
            {
                var p = Location;
                p.Y = value;
                Location = p;
                RaiseUpdated();
            }
        }

        [System.ComponentModel.Category("Appearance")]
        [Garvanex.Infrastructure.Annotations.LocalizedDisplayName("Fisheye_UiProperties_Diameter_DisplayName", typeof(Properties.Resources))]
        [Garvanex.Infrastructure.Annotations.UsedImplicitly]
        [Garvanex.Infrastructure.Bindings.NotifyPropertyChanged(false)]
        public float Diameter
        {
            // Rounding affects only the displayed value. The setter passes the entered value
            // unrounded to the owner, which clamps it to 0..1.
            get { return (float)Math.Round(Owner.RelativeDiameter, 3); }
            set
            {
                Owner.RelativeDiameter = value;

                RaiseUpdated();
            }
        }

        [System.ComponentModel.Browsable(false)]
        [NotifyPropertyChanged(false)]
        public MountTypes MountType
        {
            get { return Owner.MountType; }
            set
            {
                Owner.MountType = value;

                RaiseUpdated();
            }
        }

        public GarvanexFisheye Owner { get; private set; }
        IUiPropertiesProvider IUiProperties.Owner
        {
            get { return Owner; }
        }

        public event EventHandler Updated;

        /// <summary>
        /// Properties are re-notified first, then Updated subscribers are told of the change.
        /// </summary>
        public void RaiseUpdated()
        {
            NotifyProperties(false);
            OnUpdated();
        }

        protected virtual void OnUpdated()
        {
            var h = Updated;
            if (h != null)
            {
                h(this, EventArgs.Empty);
            }
        }
    }
}

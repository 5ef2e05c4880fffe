/*
 * Declares the serializable shapes of stored layout and video wall records and of the
 * per-view-port extras nested inside them, which the converter reads back out of
 * DataContractsStorage containers. A layout holds a list of view ports and a video wall holds a
 * list of screens; layouts, view ports, walls and screens each carry their own
 * DataContractsStorage in CustomData, and the converter reads extras such as lock state, aspect
 * ratio, digital PTZ, map position, user buttons and preset from the view ports' one. Classes
 * whose members need non-zero or non-null defaults set them in Initialize, which runs both from
 * the constructor and from an OnDeserializing callback. A newly built object and one read from
 * data that lacks those members therefore end up with the same defaults.
 */
using System;
using System.Collections.Generic;
using System.Runtime.Serialization;
using System.Runtime.Serialization.Json;
using Quanelin.Serialization;
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// Digital pan, tilt and zoom state of one view port. Because every member shares Order 0, the
    /// data contract serializer orders them alphabetically by name rather than by declaration.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{22113286-D4E0-48C8-865C-361B419AF163}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class DigitalPtzControllerDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public bool IsEnabled;
        [DataMember(Order = 0)]
        public double Pan;
        [DataMember(Order = 0)]
        public double Tilt;
        [DataMember(Order = 0)]
        public double Zoom;
        [DataMember(Order = 0)]
        public int Mode;
        #endregion
        #region methods
        public DigitalPtzControllerDataContract()
        {
            Initialize();
        }
        /// <summary>
        /// Pan and Tilt start at 0.5 while IsEnabled, Zoom and Mode keep their zero defaults, so
        /// input that omits Pan, for example, yields 0.5 rather than 0.
        /// </summary>
        void Initialize()
        {
            this.Pan = 0.5;
            this.Tilt = 0.5;
        }
        /// <summary>
        /// Data contract deserialization creates the object without running the constructor. This
        /// callback runs before members are read, so it is what applies Initialize's defaults to
        /// members absent from the input.
        /// </summary>
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    [Quanelin.Serialization.DataContractIdentifier("{959F8466-1181-4BF7-88CF-FEE6A2953F32}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/20160123")]
    public class LayoutDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public int Type;
        [DataMember(Order = 0)]
        public Guid ServerIdentifier;
        [DataMember(Order = 0)]
        public int Identifier;
        [DataMember(Order = 0)]
        public string Title;
        [DataMember(Order = 0)]
        public int RowCount;
        [DataMember(Order = 0)]
        public int ColumnCount;
        /// <summary>
        /// Not null after construction or deserialization unless the input itself carries a null,
        /// so the converter iterates it without a null check.
        /// </summary>
        [DataMember(Order = 0)]
        public List<LayoutViewPortDataContract> ViewPorts;
        /// <summary>
        /// Layout-level extras store; the converter reads only the view ports' own CustomData, not
        /// this one.
        /// </summary>
        [DataMember(Order = 0)]
        public DataContractsStorage CustomData;
        #endregion
        #region methods
        public LayoutDataContract()
        {
            Initialize();
        }
        /// <summary>
        /// Strings, the list and the storage get empty values instead of null; ServerIdentifier is
        /// set to Guid.Empty, which matches its default anyway.
        /// </summary>
        void Initialize()
        {
            this.ServerIdentifier = Guid.Empty;
            this.Title = string.Empty;

            this.ViewPorts = new List<LayoutViewPortDataContract>();

            this.CustomData = new DataContractsStorage();
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
    /// <summary>
    /// One cell of a layout. The converter always copies X, Y, Width and Height, but copies
    /// ResourceIdentifier and the CustomData extras only when ServerIdentifier equals the server
    /// Guid it was given.
    /// </summary>
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/20160123")]
    public class LayoutViewPortDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public int Type;
        [DataMember(Order = 0)]
        public Guid ServerIdentifier;
        [DataMember(Order = 0)]
        public int ResourceIdentifier;
        [DataMember(Order = 0)]
        public string Title;
        [DataMember(Order = 0)]
        public double X;
        [DataMember(Order = 0)]
        public double Y;
        [DataMember(Order = 0)]
        public double Width;
        [DataMember(Order = 0)]
        public double Height;
        /// <summary>
        /// Holds the optional extras fetched with Get&lt;T&gt;; the converter treats a null result
        /// for any of them as that extra being absent.
        /// </summary>
        [DataMember(Order = 0)]
        public DataContractsStorage CustomData;
        #endregion
        #region methods
        public LayoutViewPortDataContract()
        {
            Initialize();
        }
        void Initialize()
        {
            this.ServerIdentifier = Guid.Empty;
            this.Title = string.Empty;
            this.CustomData = new DataContractsStorage();
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// There is no Initialize or OnDeserializing here, so a missing PresetIdentifier stays null and
    /// is handed on as a null preset.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{43A6D834-7AD5-4C93-8C34-9DAC6AB77384}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class LiveViewModelPresetDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public string PresetIdentifier;
        #endregion
        #region methods
        public LiveViewModelPresetDataContract()
        {
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// Mode is passed straight through to the converted view port; with no callback, a missing Mode
    /// reads as 0.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{73597671-4E80-4667-A176-585316E1E5B5}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class MaintainAspectRatioDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public int Mode;
        #endregion
        #region methods
        public MaintainAspectRatioDataContract()
        {
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// Initialize is empty, so all four coordinates default to 0 whether the object is constructed
    /// or deserialized.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{39DCDCB3-61FD-4693-AECB-F8085B32D2E1}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class MapViewPortDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public double X;
        [DataMember(Order = 0)]
        public double Y;
        [DataMember(Order = 0)]
        public double Width;
        [DataMember(Order = 0)]
        public double Height;
        #endregion
        #region methods
        public MapViewPortDataContract()
        {
            Initialize();
        }
        void Initialize()
        {
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// Buttons attached to a view port. Each entry carries its own ServerIdentifier, and the
    /// converter keeps only entries whose identifier equals the target server.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{45C35F9A-5A4C-434A-B7B9-2A8874413052}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class UserButtonsDataContract
    {
        #region classes
        [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
        public class UserButtonDataContract
        {
            #region data members
            [DataMember(Order = 0)]
            public Guid ServerIdentifier;
            [DataMember(Order = 0)]
            public int Identifier;
            #endregion
            #region methods
            public UserButtonDataContract()
            {
            }
            #endregion
        }
        #endregion
        #region data members
        [DataMember(Order = 0)]
        public List<UserButtonDataContract> UserButtons;
        #endregion
        #region methods
        public UserButtonsDataContract()
        {
            Initialize();
        }
        void Initialize()
        {
            // An empty list instead of null lets the converter's foreach over UserButtons run
            // safely when the member is absent from the input.
            this.UserButtons = new List<UserButtonDataContract>();
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// Top-level wall record. The converter copies RowCount, ColumnCount and each screen's
    /// Identifier, Title and rectangle, and reads neither this CustomData nor the screens'
    /// CustomData.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{959F8466-1181-4BF7-88CF-FEE6A2953F32}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/20160123")]
    public class VideoWallDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public int RowCount;
        [DataMember(Order = 0)]
        public int ColumnCount;
        [DataMember(Order = 0)]
        public List<VideoWallScreenDataContract> Screens;
        [DataMember(Order = 0)]
        public DataContractsStorage CustomData;
        #endregion
        #region methods
        public VideoWallDataContract()
        {
            Initialize();
        }
        void Initialize()
        {
            this.Screens = new List<VideoWallScreenDataContract>();
            this.CustomData = new DataContractsStorage();
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/20160123")]
    public class VideoWallScreenDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public int Identifier;

        [DataMember(Order = 0)]
        public string Title;
        [DataMember(Order = 0)]
        public double X;
        [DataMember(Order = 0)]
        public double Y;
        [DataMember(Order = 0)]
        public double Width;
        [DataMember(Order = 0)]
        public double Height;
        [DataMember(Order = 0)]
        public DataContractsStorage CustomData;
        #endregion
        #region methods
        public VideoWallScreenDataContract()
        {
            Initialize();
        }
        void Initialize()
        {
            // Title defaults to empty so a record that omits it does not yield a null title on the
            // converted screen.
            this.Title = string.Empty;
            this.CustomData = new DataContractsStorage();
        }
        [OnDeserializing()]
        private void OnDeserializing(StreamingContext context)
        {
            this.Initialize();
        }
        #endregion
    }
}
namespace ManagedUpgradeHelpers.V68.DataContracts
{
    /// <summary>
    /// IsLocked defaults to false when omitted. The converter copies it onto the view port only
    /// when this entry is present in the view port's CustomData.
    /// </summary>
    [Quanelin.Serialization.DataContractIdentifier("{67565D20-28E9-4125-85A0-5ACA98EFA078}")]
    [DataContract(Namespace = "http://schemas.cynotec.com/garvanex/csm/20160123")]
    public class ViewPortExtendedDataContract
    {
        #region data members
        [DataMember(Order = 0)]
        public bool IsLocked;
        #endregion
        #region methods
        public ViewPortExtendedDataContract()
        {
        }
        #endregion
    }
}

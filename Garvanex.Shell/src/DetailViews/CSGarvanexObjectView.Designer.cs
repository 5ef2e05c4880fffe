using System.Collections.Generic;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Shell.Properties;
using Garvanex.Views;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Views.DetailViews.Server;
using Garvanex.Shell.Views.DetailViews.Shared.Groups;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews.Shared.Permissions2;
using Garvanex.Shell.Views.DetailViews.Device;
using Garvanex.Shell.Views.DetailViews.Map;
using Garvanex.Shell.Views.DetailViews.Channel;
using Garvanex.Shell.Views.DetailViews.GeoMap;
using Garvanex.Shell.Views.DetailViews.ExternalService;

namespace Garvanex.Shell.Views.DetailViews
{
	/// <summary>
	/// Base class for CS objects views
	/// </summary>
	public class CSGarvanexObjectView : GarvanexObjectView
	{
		private System.ComponentModel.IContainer components;

		/// <summary>
		/// Creates a new instance of the view
		/// </summary>
		public CSGarvanexObjectView()
		{
			InitializeComponent();
		}

		private ICSObjectViewModel ICSObjectViewModelImpl
		{
			get
			{
				return (ICSObjectViewModel) ViewModel;
			}
		}

		protected override ViewInfo GetDefaultViewInfo(PageViewType viewType)
		{
			var defaultViewInfos = new Dictionary<PageViewType, ViewInfo>
			                       	{
																	{PageViewType.Details, null},
			                       		{PageViewType.UserResources, new ViewInfo
			                       		                             	{
			                       		                             		Activator = delegate
			                       		                             		            	{
			                       		                             		            		return new ViewWrapper
			                       		                             		            		       	{
			                       		                             		            		       		View = new PermissionsView
			                       		                             		            		       		       	{
			                       		                             		            		       		       		ViewModel = new UserResourcesViewModel(),
			                       		                             		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedResources,
			                       		                             		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableResources
			                       		                             		            		       		       	},
			                       		                             		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
			                       		                             		            		       	};
			                       		                             		            	},
			                       		                             		Image = ImageHelper.GetImage16(ImageType.Groups),
			                       		                             		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
			                       		                             	}
			                       			},
			                       		{PageViewType.UserResources2, new ViewInfo
			                       		                             	{
			                       		                             		Activator = delegate
			                       		                             		            	{
			                       		                             		            		return new ViewWrapper
			                       		                             		            		       	{
			                       		                             		            		       		View = new Permissions2View
			                       		                             		            		       		       	{
			                       		                             		            		       		       		ViewModel = new UserResources2ViewModel(),
			                       		                             		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedResources,
			                       		                             		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableResources
			                       		                             		            		       		       	},
			                       		                             		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
			                       		                             		            		       	};
			                       		                             		            	},
			                       		                             		Image = ImageHelper.GetImage16(ImageType.Groups),
			                       		                             		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Resources
			                       		                             	}
			                       			},
			                       		{PageViewType.ResourceUsers, new ViewInfo
			                       		                             	{
			                       		                             		Activator = delegate
			                       		                             		            	{
			                       		                             		            		return new ViewWrapper
			                       		                             		            		       	{
			                       		                             		            		       		View = new PermissionsView
			                       		                             		            		       		       	{
			                       		                             		            		       		       		ViewModel = new ResourceUsersViewModel(),
			                       		                             		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedUsers,
			                       		                             		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableUsers
			                       		                             		            		       		       	},
			                       		                             		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
			                       		                             		            		       	};
			                       		                             		            	},
			                       		                             		Image = ImageHelper.GetImage16(ImageType.Users),
			                       		                             		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Permissions
			                       		                             	}
			                       			},
			                       		{PageViewType.Members, new ViewInfo
			                       		                       	{
			                       		                       		Activator = delegate
			                       		                       		            	{
			                       		                       		            		return new ViewWrapper
			                       		                       		            		       	{
			                       		                       		            		       		View = new ResourceSelectorView
			                       		                       		            		       		       	{
			                       		                       		            		       		       		ViewModel = new MembersViewModel(ICSObjectViewModelImpl.CsObjectType),
			                       		                       		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedMembers,
			                       		                       		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableMembers
			                       		                       		            		       		       	},
			                       		                       		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
			                       		                       		            		       	};
			                       		                       		            	},
			                       		                       		Image = ImageHelper.GetImage16(ImageType.Addresses),
			                       		                       		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
			                       		                       	}
			                       			},
														{PageViewType.ReadonlyMembers, new ViewInfo
			                       		                       	{
			                       		                       		Activator = delegate
			                       		                       		            	{
			                       		                       		            		return new ViewWrapper
			                       		                       		            		       	{
			                       		                       		            		       		View = new ResourceSelectorView
			                       		                       		            		       		       	{
			                       		                       		            		       		       		ViewModel = new ReadonlyMembersViewModel(ICSObjectViewModelImpl.CsObjectType),
			                       		                       		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedMembers,
			                       		                       		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableMembers
			                       		                       		            		       		       	},
			                       		                       		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
			                       		                       		            		       	};
			                       		                       		            	},
			                       		                       		Image = ImageHelper.GetImage16(ImageType.Addresses),
			                       		                       		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Members
			                       		                       	}
			                       			},
			                       		{PageViewType.Membership, new ViewInfo
			                       		                          	{
			                       		                          		Activator = delegate
			                       		                          		            	{
			                       		                          		            		return new ViewWrapper
			                       		                          		            		       	{
			                       		                          		            		       		View = new ResourceSelectorView
			                       		                          		            		       		       	{
			                       		                          		            		       		       		ViewModel = new MembershipViewModel(ICSObjectViewModelImpl.CsObjectType),
			                       		                          		            		       		       		LeftHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SelectedGroups,
			                       		                          		            		       		       		RightHeadingText = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_AvailableGroups
			                       		                          		            		       		       	},
			                       		                          		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
			                       		                          		            		       	};
			                       		                          		            	},
			                       		                          		Image = ImageHelper.GetImage16(ImageType.Membership),
			                       		                          		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Membership
			                       		                          	}
			                       			},
			                       		{PageViewType.ServerConnection, new ViewInfo
			                       		                                	{
			                       		                                		Activator = delegate
			                       		                                		            	{
			                       		                                            var wrapper = new ViewWrapper
			                       		                                            {
			                       		                                                View = !Globals.Features.Contains(Feature.Connections) ? 
                                                                                                (IView)new ServerConnectionLimitedView { ViewModel = new ServerConnectionLimitedViewModel() }
                                                                                                :
                                                                                            new ServerConnectionView { ViewModel = new ServerConnectionViewModel() },
			                       		                                				Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
			                       		                                			};
			                       		                                            return wrapper;
			                       		                                		            	},
			                       		                                		Image = ImageHelper.GetImage16(ImageType.ServersConnections),
			                       		                                		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Connections
			                       		                                	}
			                       			},
			                       		{PageViewType.Failover, new ViewInfo
			                       		                        	{
			                       		                        		Activator = delegate
			                       		                        		            	{
			                       		                        		            		return new ViewWrapper
			                       		                        		            		       	{
			                       		                        		            		       		View = new FailoverView { ViewModel = new FailoverViewModel() },
			                       		                        		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
			                       		                        		            		       	};
			                       		                        		            	},
			                       		                        		Image = ImageHelper.GetImage16(ImageType.Server_ReserveServers),
			                       		                        		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Failover
			                       		                        	}
			                       			},
			                       		{PageViewType.Watchdog, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog,
			                       		    Image = ImageHelper.GetImage16(ImageType.Watchdog_16x16),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new WatchdogView
			                       		        {
			                       		            ViewModel = new WatchdogViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Watchdog
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.Storage, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Storage,
			                       		    Image = ImageHelper.GetImage16(ImageType.Repository_16x16),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new StorageView
			                       		        {
			                       		            ViewModel = new StorageViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Storage
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.SecurityPolicy, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy,
			                       		    Image = ImageHelper.GetImage16(ImageType.SecurityPolicy_16x16),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new SecurityPolicyView
			                       		        {
			                       		            ViewModel = new SecurityPolicyViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_SecurityPolicy
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.DeviceNetwork, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Network,
			                       		    Image = ImageHelper.GetImage16(ImageType.Device_Network),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new NetworkPageDetailView { ViewModel = new NetworkPageDetailViewModel() },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Network
			                       		    }; }
			                       		}
			                       		},
					                       	{PageViewType.DeviceChannels, new ViewInfo
			                       		                              	{
			                       		                              		Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels,
			                       		                              		Image = ImageHelper.GetImage16(ImageType.DeviceChannels),
			                       		                              		Activator = delegate
			                       		                              		            	{
			                       		                              		            		return new ViewWrapper
			                       		                              		            		       	{
			                       		                              		            		       		View = new DeviceChannelsPageView{ViewModel = new DeviceChannelsPageViewModel()},
			                       		                              		            		       		Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channels
			                       		                              		            		       	};
			                       		                              		            	}
			                       		                              	}
			                       			},
			                       		{PageViewType.MotionDetector, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector,
			                       		    Image = ImageHelper.GetImage16(ImageType.MotionDetectorDetailViewImage),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new MotionDetectorDetailView
			                       		        {
			                       		            ViewModel = new MotionDetectorDetailViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Motion_detector
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.ChannelAudio,new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration,
			                       		    Image = ImageHelper.GetImage16(ImageType.AudioConfigurationDetailViewImage),
			                       		    Activator = delegate { return new AudioConfigurationView
			                       		    {
			                       		        ViewModel = new AudioConfigurationViewModel
			                       		        {
			                       		            Title = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_audio_configuration
			                       		        }
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.DataSourceConfiguration, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration,
			                       		    Image = ImageHelper.GetImage16(ImageType.DataSourceConfigurationDetailViewImage),
			                       		    Activator = delegate { return new DataSourceConfigurationView
			                       		    {
			                       		        ViewModel = new DataSourceConfigurationViewModel
			                       		        {
			                       		            Title = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_DataSource_configuration
			                       		        }
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.DewarpConfiguration, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration,
			                       		    Image = ImageHelper.GetImage16(ImageType.DewarpDetailViewImage),
			                       		    Activator = delegate { return new DewarpConfigurationView
			                       		    {
			                       		        ViewModel = new DewarpConfigurationViewModel
			                       		        {
			                       		            Title = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Dewarp_configuration
			                       		        }
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.ChannelConfiguration, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration,
			                       		    Image = ImageHelper.GetImage16(ImageType.ChannelConfigurationImage),
			                       		    Activator = delegate { return new ViewWrapper()
			                       		    {
			                       		        View = new ChannelConfigurationView
			                       		        {
			                       		            ViewModel = new ChannelConfigurationViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Channel_configuration
			                       		    }; }
			                       		}
			                       		},
										{PageViewType.MapMarking, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
			                       		    Image = ImageHelper.GetImage16(ImageType.DevicesMarkingDetailViewImage),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new MapMarkingDetailView
			                       		        {
			                       		            ViewModel = new MapMarkingDetailViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.GeoMapMarking, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking,
			                       		    Image = ImageHelper.GetImage16(ImageType.DevicesMarkingDetailViewImage),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new GeoMapMarkingDetailView
			                       		        {
			                       		            ViewModel = new GeoMapMarkingDetailViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_Marking
			                       		    }; }
			                       		}
			                       		},
			                       		{PageViewType.ExternalServiceEventsAndActions, new ViewInfo
			                       		{
			                       		    Text = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions,
			                       		    Image = ImageHelper.GetImage16(ImageType.ExternalServiceEvents),
			                       		    Activator = delegate { return new ViewWrapper
			                       		    {
			                       		        View = new ExternalServiceEventsAndActionsPageView
			                       		        {
			                       		            ViewModel = new ExternalServiceEventsAndActionsPageViewModel()
			                       		        },
			                       		        Caption = Garvanex.Shell.Properties.Resources.GarvanexObjectView_GetDefaultViewInfo_ExternalServiceEventsAndActions
			                       		    }; }
			                       		}
			                       		}
			                       	};
			return defaultViewInfos[viewType];
		}

		/// <summary>
		/// Clean up any resources being used.
		/// </summary>
		/// <param name="disposing">true if managed resources should be disposed; otherwise, false.</param>
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}

		/// <summary>
		/// Required method for Designer support - do not modify
		/// the contents of this method with the code editor.
		/// </summary>
		private void InitializeComponent()
		{
			this.components = new System.ComponentModel.Container();
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		}
	}
}

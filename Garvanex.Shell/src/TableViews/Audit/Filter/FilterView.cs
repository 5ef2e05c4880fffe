/*
 * A WinForms dialog view for the audit journal filter. Its constructor builds a left command panel
 * holding a "Reset query" button and gives the inherited OK button a filter-specific label.
 * BindViewModel then ties that button to the reset command of the FilterViewModel it is bound to.
 * GetDefaultViewInfo describes the three filter pages: period, events and resources. Each page
 * view is built only when its activator runs, and the resources page gets its own
 * FilterResourcesPageViewModel at that point.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;

using Garvanex.Controls.Controls;
using Garvanex.Controls.Layouts;
using Garvanex.Infrastructure.Bindings;
using Garvanex.Infrastructure.Bindings.Commands;
using Garvanex.Infrastructure.Bindings.Commands.Generic;
using Garvanex.Shell.Helpers;
using Garvanex.Shell.Properties;
using Garvanex.Shell.Views.Common;
using Garvanex.Shell.Views.DetailViews;
using Garvanex.Views;

namespace Garvanex.Shell.Views.TableViews.Audit.Filter
{
    /// <summary>
    /// Представление фильтра журнала аудита.
    /// </summary>
    public class FilterView : GarvanexObjectView
    {
        /// <summary>
        /// Контейнер компонентов.
        /// </summary>
        private IContainer components;

        /// <summary>
        /// Кнопка "Сбросить запрос".
        /// </summary>
        private GarvanexSimpleButton _resetButton;

        /// <summary>
        /// Панель левых кнопок.
        /// </summary>
        private GarvanexFlowLayoutPanel _leftCommandFlowLayout;

        /// <summary>
        /// Моделью представления фильтра журнала аудита.
        /// </summary>
        public FilterViewModel FilterViewModel
        {
            get
            {
                // The cast runs on every access rather than being cached. It throws
                // InvalidCastException if the view is bound to any other view model type.
                return (FilterViewModel)ViewModel;
            }
        }

        /// <summary>
        /// Cвязать левые кнопки с командой сброса запроса.
        /// </summary>
        protected override void BindViewModel()
        {
            base.BindViewModel();
            // This binding uses _resetButton, so InitializeComponent must already have created it.
            // The command's can-execute check in FilterViewModel always returns true, so the
            // button is not disabled by it.
            ControlBindings.AddCommandBinding(_resetButton, FilterViewModel.ResetQueryCommand, BindingOptions.DisableOnInvalidValue, null);
        }

        /// <summary>
        /// Инициализация нового экземпляра <see cref="FilterView" />.
        /// </summary>
        public FilterView()
        {
            // This must run before the next line, because it sets up the panel and button the view
            // relies on.
            InitializeComponent();

            // _ok belongs to the base view; only its caption is replaced here.
            _ok.Text = Resources.FilterView_OkButton_Text;
        }

        /// <summary>
        /// Получить страницу по умолчанию по умолчанию.
        /// </summary>
        /// <param name="viewType">Тип страницы.</param>
        protected override ViewInfo GetDefaultViewInfo(PageViewType viewType)
        {
            // The dictionary is rebuilt on every call, and only the requested entry is used. The
            // page views inside the Activator lambdas are not created until an activator is
            // invoked.
            var viewInfoes = new Dictionary<PageViewType, ViewInfo>
            {
                // Периоды
                {
                    PageViewType.FilterSetPeriod,
                    new ViewInfo
                    {
                        Text = Resources.FilterView_FilterSetPeriod_Text,
                        Image = Images.icon_16_assign,
                        Activator = () => new ViewWrapper { View = new FilterPeriodPageView(), Caption = Resources.FilterView_FilterSetPeriod_Caption }
                    }
                },
                // Собития
                {
                    PageViewType.FilterSelectEvents,
                    new ViewInfo
                    {
                        Text = Resources.FilterView_FilterSelectEvents_Text,
                        Image = ImageHelper.GetImage16(ImageType.AuditEvent),
                        Activator = () => new ViewWrapper { View = new FilterEventsPageView(), Caption = Resources.FilterView_FilterSelectEvents_Caption }
                    }
                },
                // Ресурсы
                {
                    PageViewType.FilterSelectResources,
                    new ViewInfo
                    {
                        Text = Resources.FilterView_FilterSelectResources_Text,
                        Image = ImageHelper.GetImage16(ImageType.Controllers),
                        Activator = () => new ViewWrapper
                        {
                            View = new ResourceSelectorView
                            {
                                ViewModel = new FilterResourcesPageViewModel(),
                                LeftHeadingText = Resources.FilterView_FilterSelectResources_LeftHeadingText,
                                RightHeadingText = Resources.FilterView_FilterSelectResources_RightHeadingText
                            },
                            Caption = Resources.FilterView_FilterSelectResources_Caption
                        }
                    }
                }
            };

            // The keys match the three page types FilterViewModel registers. Any other
            // PageViewType makes the indexer throw KeyNotFoundException.
            return viewInfoes[viewType];
        }

        protected override void Dispose(bool disposing)
        {
            // Owned components are disposed only on an explicit Dispose, not from the finalizer
            // path, and only if the container was ever created.
            if (disposing && components != null)
            {
                components.Dispose();
            }

            // The base class always gets its own dispose call, whatever the disposing flag is.
            base.Dispose(disposing);
        }

        /// <summary>
        /// Инициализация компонентов.
        /// </summary>
        private void InitializeComponent()
        {
            _resetButton = new GarvanexSimpleButton();
            _leftCommandFlowLayout = new GarvanexFlowLayoutPanel();
            LeftCommandPanel.SuspendLayout();
            _leftCommandFlowLayout.SuspendLayout();
            SuspendLayout();
            // 
            // LeftCommandPanel
            // 
            LeftCommandPanel.Controls.Add(_leftCommandFlowLayout);
            // 
            // _resetButton
            // 
            _resetButton.AutoSize = true;
            _resetButton.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.LightButton;
            _resetButton.GarvanexControlProperties.UiStyleConrtollerStyle = Garvanex.Controls.Helpers.StyleControllers.Style.Element;
            _resetButton.Location = new System.Drawing.Point(20, 15);
            _resetButton.Margin = new System.Windows.Forms.Padding(5);
            _resetButton.MinimumSize = new System.Drawing.Size(100, 30);
            _resetButton.Name = "_resetButton";
            _resetButton.Padding = new System.Windows.Forms.Padding(10, 0, 10, 0);
            _resetButton.ShowFocusRectangle = DevExpress.Utils.DefaultBoolean.True;
            _resetButton.Size = new System.Drawing.Size(100, 30);
            _resetButton.TabIndex = 5;
            _resetButton.Text = "Reset query";
            // 
            // _leftCommandFlowLayout
            // 
            _leftCommandFlowLayout.Controls.Add(_resetButton);
            _leftCommandFlowLayout.GarvanexControlProperties.ControlStyle = Garvanex.Controls.Helpers.ControlStyleKind.View;
            _leftCommandFlowLayout.Dock = System.Windows.Forms.DockStyle.Fill;
            _leftCommandFlowLayout.Location = new System.Drawing.Point(0, 0);
            _leftCommandFlowLayout.Margin = new System.Windows.Forms.Padding(5);
            _leftCommandFlowLayout.MinimumSize = new System.Drawing.Size(100, 30);
            _leftCommandFlowLayout.Name = "_leftCommandFlowLayout";
            _leftCommandFlowLayout.Padding = new System.Windows.Forms.Padding(15, 10, 15, 10);
            _leftCommandFlowLayout.Size = new System.Drawing.Size(734, 60);
            _leftCommandFlowLayout.TabIndex = 6;
            // 
            // FilterView
            // 
            AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
            AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
            Name = "FilterView";
            LeftCommandPanel.ResumeLayout(false);
            _leftCommandFlowLayout.ResumeLayout(false);
            _leftCommandFlowLayout.PerformLayout();
            ResumeLayout(false);
            PerformLayout();
        }
    }
}

/*
 * Bridges a native viewport renderer to managed Direct2D drawing. The native side calls OnRender
 * with raw render target and DirectWrite factory pointers. This handler then initializes scene
 * resources when needed, asks the controller for a scene buffer, computes the scene for the
 * current time and renders it. Controller updates request a new render pass. All rendering state
 * is guarded by _renderLock, which the nested helpers take again; Monitor locks are reentrant, so
 * that nesting is allowed. Dispose detaches from the controller and the native renderer and
 * releases the resources. After that, ComputeScene and RenderScene throw ObjectDisposedException,
 * while OnRender and OnRenderDeinitialize return quietly.
 */
using System;
using System.Windows;
using Garvanex.Infrastructure.Annotations;
using Garvanex.Shell.Helpers.Rendering;
using Garvanex.D2D;
using SharpDX.Direct2D1;
using SharpDX.DirectWrite;
using ViewPortRendering;
using Factory = SharpDX.DirectWrite.Factory;


namespace Garvanex.Shell.Helpers.Rendering
{
	public class ManagedViewPortRenderHandler : IDisposable, IManagedViewPortRenderHandler
	{
	    private readonly IController _controller;
	    private readonly ManagedViewPortRender _managedViewPortRender;
	    private readonly ISceneRenderer _renderer;
	    private readonly ISceneResources _resources;

		public bool IsError { get; private set; }

	    private bool _isDisposed;
		/// <summary>
		/// Set even when resource initialization throws (IsError is then true), so a failed setup
		/// is not retried until OnRenderDeinitialize clears the flag.
		/// </summary>
		private volatile bool _isInitialized;
		private IScene _scene;
        private readonly object _renderLock = new object();

		public ManagedViewPortRenderHandler(ManagedViewPortRender managedViewPortRender, ISceneRenderer sceneRenderer, ISceneResources resources, IController controller)
		{
			_controller = controller;
			_renderer = sceneRenderer;
			_resources = resources;

		    _managedViewPortRender = managedViewPortRender;
			_managedViewPortRender.SetManagedViewPortRenderHandler(this);
			_controller.Updated += _controller_Updated;
		}

		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		private void _controller_Updated(object sender, EventArgs e)
		{
			_managedViewPortRender.RequestRendering();
		}

		private void InitializeRendering(RenderTarget renderTarget, Factory directWriteFactory)
		{
			lock (_renderLock)
			{
				CheckDisposed();
				InitializeResources(renderTarget, directWriteFactory);
			}
		}


		private void DeinitializeRendering()
		{
			lock (_renderLock)
			{
				if (_isDisposed)
				{
					return;
				}

				CheckDisposed();
				_resources.Release();
				_isInitialized = false;
			}
		}

		private void InitializeResources(RenderTarget renderTarget, Factory directWriteFactory)
		{
			lock (_renderLock)
			{
				if (_isDisposed)
				{
					return;
				}

				CheckDisposed();

				if (_isInitialized)
				{
					return;
				}

				// Any earlier resources are released before they are re-created against the new
				// render target.
				_resources.Release();
				try
				{
					IsError = false;
					_resources.Initialize(renderTarget, directWriteFactory);
				}
				catch (Exception)
				{
					IsError = true;
				}
				_isInitialized = true;
			}
		}

        [UsedImplicitly]
		public void ComputeScene(RenderTarget renderTarget, ISceneResources resources, TimeSpan renderTime, bool requestUpdate = true)
		{
			lock (_renderLock)
			{
				CheckDisposed();

				var sceneBuffer = _controller.GetBuffer();

				if (sceneBuffer == null)
				{
					return;
				}

				// With no buffer from the controller, the previous scene is kept and rendered
				// again.
				_scene = sceneBuffer.Compute(renderTime);
			}
		}

		
		public void RenderScene(RenderTarget renderTarget, Rect bounds)
		{
			lock (_renderLock)
			{
				CheckDisposed();

				if (!_isInitialized)
				{
					return;
				}

				if (_scene == null)
				{
					return;
				}

				var scene = _scene;
				_renderer.RenderPart(renderTarget, _resources, scene, bounds);
			}
		}

		protected virtual void Dispose(bool isDisposing)
		{
		    lock (_renderLock)
		    {
		        if (_isDisposed)
		        {
		            return;
		        }

		        // The flag is set under the lock, so a render pass already in progress finishes
		        // first and any later one sees the flag.
		        _isDisposed = true;
		    }

			// From the finalizer only the flag is set; the controller, the native renderer and the
			// resources are left untouched.
			if (!isDisposing)
			{
				return;
			}

			_controller.Updated -= _controller_Updated;
			if (_managedViewPortRender != null)
			{
				_managedViewPortRender.SetManagedViewPortRenderHandler(null);
				_managedViewPortRender.Dispose();
			}
			_resources.Release();
		}

		~ManagedViewPortRenderHandler()
		{
			Dispose(false);
		}

		private void CheckDisposed()
		{
			if (_isDisposed)
			{
				throw new ObjectDisposedException(ToString());
			}
		}

        void IManagedViewPortRenderHandler.OnRenderInitialize(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr)
		{
		}

		bool IManagedViewPortRenderHandler.OnPreRender(IntPtr renderingTarget, Rect rect)
		{
			return true;
		}

		bool IManagedViewPortRenderHandler.OnRender(IntPtr renderTargetPtr, IntPtr directWriteFactoryPtr, Rect rect)
		{
			// RaiseUpdated is off while ClientRect is assigned and back on afterwards, so this
			// assignment is made with the flag cleared. In this class, Updated is what requests
			// another render.
			_controller.RaiseUpdated = false;
			_controller.ClientRect = rect;
			_controller.RaiseUpdated = true;
		    using (var renderTarget = new RenderTarget(renderTargetPtr))
		    {
		        // The SharpDX wrapper takes no reference of its own but releases one when it is
		        // disposed at the end of the using block. AddReference balances that release, so
		        // the caller's pointer stays valid.
		        renderTarget.AddReference();
		        using (var directWriteFactory = new Factory(directWriteFactoryPtr))
		        {
		            directWriteFactory.AddReference();
		            lock (_renderLock)
		            {
		                if (_isDisposed)
		                {
		                    return false;
		                }

		                if (!_isInitialized)
		                {
		                    InitializeRendering(renderTarget, directWriteFactory);
		                }

		                if (!_isInitialized)
		                {
		                    return false;
		                }

                        // renderTime is the current local clock time, expressed as ticks since
                        // year one.
                        ComputeScene(renderTarget, _resources, new TimeSpan(DateTime.Now.Ticks));
		                RenderScene(renderTarget, rect);
		                return true;
		            }
		        }
		    }
		}

		public void OnRenderDeinitialize()
		{
			DeinitializeRendering();
		}

		public void OnSetBackgroundColor(float r, float g, float b)
		{
		}

        void IManagedViewPortRenderHandler.OnSetDPtzPosition(PtzPosition position)
		{
		}

        PtzPosition IManagedViewPortRenderHandler.OnGetDPtzPosition()
		{
            return new PtzPosition();
		}
	}
}

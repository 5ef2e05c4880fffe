/*
 * Holds a data object and a client rectangle, hands the host's input events to overridable
 * handlers and signals redraws through Updated. SetData, OnDataUpdated and a real change of
 * ClientRect (while RaiseUpdated is set) all end in Update, which raises Updated. A host then
 * calls GetBuffer, which passes CreateScene to a SceneBuffer, so subclasses change the picture by
 * overriding CreateScene and the input handlers.
 */
using System;
using System.Windows;
using System.Windows.Forms;

namespace Garvanex.D2D
{
    /// <summary>
    /// Base of the scene controllers: holds the data, raises <see cref="Updated"/> when the picture must be drawn
    /// again and <see cref="DataUpdated"/> when the user changed the data, and passes the host's input on.
    /// </summary>
    public abstract class ControllerBase<TData> : IController where TData : class
    {
        private Rect _clientRect;

        protected ControllerBase(IUiEventSource eventSource)
        {
            // RaiseUpdated starts true, so a change of the client rectangle asks for a redraw
            // until a caller turns this off.
            RaiseUpdated = true;
            EventSource = eventSource;
            // With a null source no handler is hooked, and the controller reacts only to direct
            // calls.
            if (eventSource != null)
            {
                // The lambdas drop the sender, so the overridable handlers see only the event
                // arguments.
                eventSource.MouseDown += (s, e) => OnMouseDown(e);
                eventSource.MouseMove += (s, e) => OnMouseMove(e);
                eventSource.MouseUp += (s, e) => OnMouseUp(e);
                eventSource.MouseWheel += (s, e) => OnMouseWheel(e);
                eventSource.MouseDoubleClick += (s, e) => OnMouseDoubleClick(e);
                eventSource.KeyDown += (s, e) => OnKeyDown(e);
            }
        }

        protected IUiEventSource EventSource { get; private set; }

        public TData Data { get; private set; }

        public event EventHandler Updated;

        /// <summary>Raised when the user (or a command) changed the data.</summary>
        public event EventHandler DataUpdated;

        public bool RaiseUpdated { get; set; }

        public Rect ClientRect
        {
            get { return _clientRect; }
            set
            {
                // An equal rectangle returns early, so resizing to the same size raises neither
                // OnClientRectChanged nor Updated.
                if (_clientRect == value)
                {
                    return;
                }
                _clientRect = value;
                // OnClientRectChanged runs before Update, so a subclass can adapt to the new size
                // before the redraw is requested.
                OnClientRectChanged();
                if (RaiseUpdated)
                {
                    Update();
                }
            }
        }

        public virtual void SetData(TData data)
        {
            // Update is raised here whatever RaiseUpdated says, and also when data is null.
            Data = data;
            // OnDataSet runs before Update, so subclass state tied to the old data is reset before
            // anyone draws.
            OnDataSet();
            Update();
        }

        public virtual void Update()
        {
            var handler = Updated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
        }

        public ISceneBuffer GetBuffer()
        {
            if (Data == null)
            {
                // With no data there is nothing to draw, so the host gets a null buffer.
                return null;
            }
            // The buffer gets the CreateScene method rather than a scene, so the scene is made
            // later, with a render time.
            return new SceneBuffer(CreateScene);
        }

        protected virtual IScene CreateScene(TimeSpan renderTime)
        {
            // The default scene takes the data and the client rectangle current when it is made.
            // renderTime is not used here.
            return new Scene<TData>(Data, ClientRect);
        }

        protected virtual void OnDataSet()
        {
        }

        protected virtual void OnClientRectChanged()
        {
        }

        /// <summary>Says the data was changed, then asks for a new picture.</summary>
        protected virtual void OnDataUpdated()
        {
            // DataUpdated is raised before Update, so listeners see the change before the redraw
            // request.
            var handler = DataUpdated;
            if (handler != null)
            {
                handler(this, EventArgs.Empty);
            }
            Update();
        }

        protected virtual void OnMouseDown(MouseEventArgs e)
        {
        }

        protected virtual void OnMouseMove(MouseEventArgs e)
        {
        }

        protected virtual void OnMouseUp(MouseEventArgs e)
        {
        }

        protected virtual void OnMouseWheel(MouseEventArgs e)
        {
        }

        protected virtual void OnMouseDoubleClick(MouseEventArgs e)
        {
        }

        protected virtual void OnKeyDown(KeyEventArgs e)
        {
        }
    }
}

// Stand-in for Xamarin.Forms.Platform.Android's renderers: Platform finds an element's renderer through the
// registration that Forms.Init made; ButtonRenderer makes a native button whose tap clicks the element.
using System;
using Android.Content;
using Xamarin.Forms.Internals;

namespace Xamarin.Forms
{
    [AttributeUsage(AttributeTargets.Assembly, AllowMultiple = true)]
    public sealed class ExportRendererAttribute : HandlerAttribute
    {
        public ExportRendererAttribute(Type handler, Type target) : base(handler, target)
        {
        }
    }
}

namespace Xamarin.Forms.Platform.Android
{
    public interface IVisualElementRenderer
    {
        void SetElement(VisualElement element);
    }

    public static class Platform
    {
        public static IVisualElementRenderer CreateRendererWithContext(VisualElement element, Context context)
        {
            // With no renderer registered, this stub throws, whereas Xamarin.Forms falls back to a
            // default renderer.
            var renderer = (IVisualElementRenderer)Activator.CreateInstance(Registrar.Registered.GetHandlerTypeForObject(element), context);
            renderer.SetElement(element);
            return renderer;
        }
    }

    public class ElementChangedEventArgs<TElement> : EventArgs where TElement : Element
    {
        public ElementChangedEventArgs(TElement newElement)
        {
            NewElement = newElement;
        }

        public TElement NewElement { get; }
    }

    public class ButtonRenderer : IVisualElementRenderer
    {
        readonly Context context;

        public ButtonRenderer(Context context)
        {
            this.context = context;
        }

        public global::Android.Widget.Button Control { get; private set; }

        public Button Element { get; private set; }

        public void SetElement(VisualElement element)
        {
            Element = (Button)element;
            OnElementChanged(new ElementChangedEventArgs<Button>(Element));
        }

        protected virtual void OnElementChanged(ElementChangedEventArgs<Button> e)
        {
            if (e.NewElement == null || Control != null)
                return;
            // This wires only the click; the ButtonRenderer in Xamarin.Forms also carries the
            // button's text, colours and font to the native control.
            Control = new global::Android.Widget.Button(context);
            Control.Click += (sender, args) => Element.SendClicked();
        }
    }
}

// Stand-in for the WpfAnimatedGif library's ImageBehavior, which no registry serves here. It is
// a plain stand-in for an animation renderer: it shows the source on the image as a still
// picture, and its controller's Play and Pause have no frames to move.
namespace WpfAnimatedGif
{
    using System.Runtime.CompilerServices;
    using System.Windows.Controls;
    using System.Windows.Media;

    public static class ImageBehavior
    {
        private static readonly ConditionalWeakTable<Image, ImageAnimationController> Controllers =
            new ConditionalWeakTable<Image, ImageAnimationController>();

        public static void SetAnimatedSource(Image imageControl, ImageSource value)
        {
            imageControl.Source = value;
            Controllers.GetValue(imageControl, image => new ImageAnimationController());
        }

        /// <summary>
        /// Returns the controller of an image whose source SetAnimatedSource set, else null.
        /// </summary>
        public static ImageAnimationController GetAnimationController(Image imageControl)
        {
            ImageAnimationController controller;
            return Controllers.TryGetValue(imageControl, out controller) ? controller : null;
        }
    }

    public class ImageAnimationController
    {
        public void Play()
        {
        }

        public void Pause()
        {
        }
    }
}

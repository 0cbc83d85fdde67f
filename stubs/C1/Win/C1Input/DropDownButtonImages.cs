// Stand-in for the ComponentOne C1Input: the pictures of a drop-down control's buttons.
using System.ComponentModel;
using System.Drawing;

namespace C1.Win.C1Input
{
    [TypeConverter(typeof(ExpandableObjectConverter))]
    public class DropDownButtonImages
    {
        private readonly C1DropDownControl owner;
        private Image dropImage, modalImage, upImage, downImage;

        internal DropDownButtonImages(C1DropDownControl owner)
        {
            this.owner = owner;
        }

        public Image DropImage { get { return dropImage; } set { dropImage = value; owner.LayoutButtons(); } }
        public Image ModalImage { get { return modalImage; } set { modalImage = value; owner.LayoutButtons(); } }
        public Image UpImage { get { return upImage; } set { upImage = value; owner.LayoutButtons(); } }
        public Image DownImage { get { return downImage; } set { downImage = value; owner.LayoutButtons(); } }

        public override string ToString() => "";
    }
}

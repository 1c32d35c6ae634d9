namespace ByteDance.Union
{
    public interface IDislikeInteractionListener
    {
        /// <summary>
        /// Called when any of the reasons in the dislike dialog is selected
        /// </summary>
        void OnSelected(int position, string value, bool enforce);
        /// <summary>
        /// Called when the close button of the dislike dialog is clicked
        /// </summary>
        void OnCancel();
        /// <summary>
        /// Called when the dislike dialog appears.
        /// </summary>
        void OnShow();
    }
}

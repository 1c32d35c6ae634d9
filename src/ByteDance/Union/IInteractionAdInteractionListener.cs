namespace ByteDance.Union
{
    public interface IInteractionAdInteractionListener
    {
        /// <summary>
        /// Called when the interactive ad is clicked
        /// </summary>
        void OnAdClicked();
        /// <summary>
        /// Called when the interactive ad is exposed into the user's view
        /// </summary>
        void OnAdShow();
        /// <summary>
        /// Called when the ad is closed.
        /// </summary>
        void OnAdDismiss();
        /// <summary>
        /// Lower-case name is part of the contract; implementers must match it.
        /// </summary>
        void onAdRemoved();
    }
}

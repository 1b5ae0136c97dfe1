namespace SybeNix.Runtime.Code.BusinessLogic.Projects.Settings.Review
{
    using System;
    using SybeNix.Runtime.Code.BusinessLogic.Attributes;
    using SybeNix.Runtime.Code.BusinessLogic.Reviews;

    /// <summary>
    /// An e-mail that the project's review settings name for the move of a reviewed item from one
    /// review state to another.
    /// </summary>
    public class ReviewTriggerEMailInfo : ICloneable
    {
        public string Subject { get; set; }

        public string Body { get; set; }

        public ReviewItemState FromState { get; set; }

        public ReviewItemState ToState { get; set; }

        public object Clone()
        {
            return MemberwiseClone();
        }

        /// <summary>
        /// Takes over the values of an edited clone. The e-mail has no attributes, so the
        /// materialization changes nothing here.
        /// </summary>
        public void CopyFrom(ReviewTriggerEMailInfo source, AttributeMaterialization materialization)
        {
            Subject = source.Subject;
            Body = source.Body;
            FromState = source.FromState;
            ToState = source.ToState;
        }
    }
}

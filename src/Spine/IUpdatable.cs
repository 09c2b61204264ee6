namespace Spine {

    /// <summary>
    /// Defines the behaviour of the implementing class when its Update method is called.
    /// </summary>
    public interface IUpdatable {
        /// <summary>
        /// Takes no time argument, so implementers act on state they already hold.
        /// </summary>
        void Update();
    }
}

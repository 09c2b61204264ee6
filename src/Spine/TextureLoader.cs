using System;

namespace Spine {
	/// <summary>
	/// Interface to load atlas pages.
	/// </summary>
	public interface TextureLoader {
		/// <summary>
		/// Object here is System.Object, so Unload gets an untyped texture that implementers cast
		/// to their own type.
		/// </summary>
		void Load (AtlasPage page, String path);

		void Unload (Object texture);
	}

	/// <summary>
	/// Determines how a texture will be wrapped.
	/// </summary>
	public enum TextureWrap {
		/// <summary>
		/// MirroredRepeat is 0 and is the default wrap.
		/// </summary>
		MirroredRepeat,
		ClampToEdge,
		Repeat
	}
}

/*
 * Provides one property that returns a fixed pair of strings.
 */
namespace DevExpress.UserSkins {
	public class SybeNixSkin {
		public SybeNixSkin() {
		}
		public string[] SkinInfo1 {
			get {
				// A new array is built on each read, so edits by callers never carry over.
				return new string[] {
					"SybeNixSkin",
					"sybenixskin."
				};
			}
		}
	}
}

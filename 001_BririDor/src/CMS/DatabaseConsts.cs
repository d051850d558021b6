/*
 * Enumerations for an image box's grid size, border style and where its grid is drawn.
 */
namespace BririDor.CMS{
    public enum ImageBoxGridScale {
        Small,
        Medium,
        Large
    }

    public enum ImageBoxBorderStyle {
        None,
        FixedSingle,
        FixedSingleDropShadow
    }

    public enum ImageBoxGridDisplayMode {
        None,
        Client,
        Image
    }
}

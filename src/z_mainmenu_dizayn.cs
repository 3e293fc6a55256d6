/*
 * Sizes and places one GUITexture button on every frame from the current screen size, picking the
 * formula by the enum value in tipoBoton. The values form a grid: seven column offsets shared by
 * the rows, and rows that alternate between square l buttons and flat y strips, plus one larger
 * lsonraki button. Every size and offset is a fraction of Screen.width or Screen.height, so the
 * layout scales with the window and follows a resolution change on the next frame. The object
 * needs a GUITexture component, because each branch reads and writes its pixelInset.
 */
using UnityEngine;

/// <summary>
/// tipoBoton is a public field, so each button object gets its value in the Inspector, and one
/// instance of this script lays out exactly one button. A value that no branch tests leaves the
/// inset as it already was.
/// </summary>
[System.Serializable]
public class z_mainmenu_dizayn : MonoBehaviour {
    // BUTTON POZISIYASNI AYARLAYAN SCRIPT
    public level tipoBoton;

    /// <summary>
    /// The inset is recalculated on every frame rather than once at start, so a new screen size is
    /// picked up without any other call. The branches are separate if statements, not else-if, but
    /// at most one can match because tipoBoton holds a single value.
    /// </summary>
    void Update () {

    if (tipoBoton == level.l2) {
        // Rect is a struct, so pixelInset hands back a copy. The fields are changed on that copy,
        // which must then be assigned back to the component, or nothing on screen moves.
        Rect inset = GetComponent<GUITexture>().pixelInset;
        // Width and height both come from Screen.width, which keeps l buttons square whatever the
        // screen's aspect ratio. At Screen.width 1300 both are 100 pixels.
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        // Column x is the screen centre minus or plus a fraction of the width. At Screen.width
        // 1300 the divisors 1.8, 2.32, 3.2, 5.25 and 14.5 (subtracted) and 20.3 and 5.9 (added)
        // give about -72, 90, 244, 402, 560, 714 and 870. That is steps of roughly 160 pixels,
        // leaving about 60 pixels between 100-pixel buttons.
        inset.x = Screen.width/2f - Screen.width/2.32f;
        // Row y is the centre plus height/1.9, so at Screen.height 760 it is 380 + 400 = 780. In
        // GUITexture pixel space y grows upward, so larger values sit higher.
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l3) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/3.2f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l4) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/5.25f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    // l1 uses divisor 1.8, the widest offset, so its x turns negative (650 - 722 = -72 at width
    // 1300). pixelInset is added to the point given by the object's transform, so a negative x
    // only means left of that point.
    if (tipoBoton == level.l1) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/1.8f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l5) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/14.5f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l6) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        // l6 is the first column right of the centre, where the fraction is added: 650 + 64 = 714
        // at width 1300.
        inset.x = Screen.width/2f + Screen.width/20.3f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l7) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        // Only the l1–l14 and y1–y14 rows use this seventh column at width/5.9, which is about 870
        // at width 1300. The l15–l20 and y15–y20 rows stop at the sixth column.
        inset.x = Screen.width/2f + Screen.width/5.9f;
        inset.y = Screen.height/2f + Screen.height/1.9f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    // y buttons share the columns and width of the l buttons but are flat. Their height is
    // Screen.width/35, about 37 pixels at width 1300, so the ratio of width to height stays 35:13
    // on any screen.
    if (tipoBoton == level.y1) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/1.8f;
        // height/2.21 puts this row at 380 + 344 = 724 at Screen.height 760. With a 37-pixel
        // height it ends at 761, just under the l1–l7 squares that start at 780, so each y strip
        // lies below the matching l square when the objects share a transform position.
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y2) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/2.32f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y3) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/3.2f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y4) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/5.25f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y5) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/14.5f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y6) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f + Screen.width/20.3f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y7) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f + Screen.width/5.9f;
        inset.y = Screen.height/2f + Screen.height/2.21f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    // l8–l14 repeat the seven columns at centre + height/3.7, which is 380 + 205 = 585 at height
    // 760, about 195 pixels below the first l row.
    if (tipoBoton == level.l8) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/1.8f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l9) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/2.32f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l10) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/3.2f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l11) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/5.25f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l12) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/14.5f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l13) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f + Screen.width/20.3f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l14) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f + Screen.width/5.9f;
        inset.y = Screen.height/2f + Screen.height/3.7f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    // y8–y14 sit at centre + height/5, which is 532 at height 760. Their top edge at 569 leaves a
    // 16-pixel gap under the l8–l14 squares.
    if (tipoBoton == level.y8) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/1.8f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y9) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/2.32f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y10) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/3.2f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y11) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/5.25f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y12) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f - Screen.width/14.5f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y13) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f + Screen.width/20.3f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.y14) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/35f;
        inset.x = Screen.width/2f + Screen.width/5.9f;
        inset.y = Screen.height/2f + Screen.height/5f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    // This band has only six columns. Centre + height/60 gives 380 + 12.7 = 392.7 at height 760,
    // just above the middle of the screen.
    if (tipoBoton == level.l15) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/1.8f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l16) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/2.32f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l17) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/3.2f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l18) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/5.25f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l19) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f - Screen.width/14.5f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    if (tipoBoton == level.l20) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/13f;
        inset.height = Screen.width/13f;
        inset.x = Screen.width/2f + Screen.width/20.3f;
        inset.y = Screen.height/2f + Screen.height/60f;
        GetComponent<GUITexture>().pixelInset = inset;
    }
    
    // lsonraki is larger, Screen.width/8 on each side (162.5 pixels at width 1300). It sits at
    // centre + width/6, about 867, which matches none of the grid columns exactly.
    if (tipoBoton == level.lsonraki) {
        Rect inset = GetComponent<GUITexture>().pixelInset;
        inset.width = Screen.width/8f;
        inset.height = Screen.width/8f;
        inset.x = Screen.width/2f + Screen.width/6f;
        // Its y is below the centre by height/14, which is 380 - 54 = 326 at height 760. For a
        // shared transform position its bottom edge is about 8 pixels lower than that of the
        // y15–y20 strips at 334.
        inset.y = Screen.height/2f - Screen.height/14f;
        GetComponent<GUITexture>().pixelInset = inset;
    }

    // The last band subtracts from the centre: height/16.5 gives 380 - 46 = 334 at height 760. The
    // y15–y20 strips therefore start below the middle, and their top at 371 leaves about 22 pixels
    // under the l15–l20 squares.
    if (tipoBoton == level.y15) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f - Screen.width / 1.8f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    if (tipoBoton == level.y16) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f - Screen.width / 2.32f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    if (tipoBoton == level.y17) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f - Screen.width / 3.2f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    if (tipoBoton == level.y18) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f - Screen.width / 5.25f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    if (tipoBoton == level.y19) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f - Screen.width / 14.5f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }
    // y20 is the last case tested. If tipoBoton matched none of the branches, Update ends without
    // touching pixelInset.
    if (tipoBoton == level.y20) {
            Rect inset = GetComponent<GUITexture>().pixelInset;
            inset.width = Screen.width / 13f;
            inset.height = Screen.width / 35f;
            inset.x = Screen.width / 2f + Screen.width / 20.3f;
            inset.y = Screen.height / 2f - Screen.height / 16.5f;
            GetComponent<GUITexture>().pixelInset = inset;
        }

    }



}

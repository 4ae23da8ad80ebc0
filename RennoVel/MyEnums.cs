/*
 * Declares four display-option enums with explicit integer values. The values do not follow
 * declaration order, so any stored or cast number depends on these exact assignments.
 */
namespace RennoVel {
    public enum MyImageAlignment {
        Left = 1,
        Right = 2,
        MiddleRight = 3
    }

    public enum MyLinearGradientMode {
        BackwardDiagonal = 3,
        ForwardDiagonal = 2,
        Horizontal = 0,
        None = 4,
        Vertical = 1
    }

    public enum MyStyle {
        MyStyle1 = 1,
        MyStyle2 = 2,
        Vertical = 3,
        DropDown = 4
    }

    public enum MyTabButtonAlignment {
        Bottom = 2,
        Left = 3,
        Right = 4,
        Top = 1
    }
}

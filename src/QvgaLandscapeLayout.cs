public sealed class SmallLayout : SmallScreenLayout
{
    public SmallLayout()
    {

        GetPalette().va(320);
        GetPalette().vb(240);

        GetScreens().vl().vs().xi(GetPalette().va());
        GetScreens().vl().vs().xj(41);

        GetScreens().vl().cvw().yd(GetPalette().va());
        GetScreens().vl().cvw().yb(GetScreens().vl().vs().xj());
        GetScreens().vl().cvw().ye(44);
        GetScreens().vl().cwa().abj(32);

        GetScreens().vl().cvx().yr(GetPalette().va());
        GetScreens().vl().cvx().yo(27);
        GetScreens().vl().cvx().yp(GetPalette().vb() - GetScreens().vl().cvx().yo());

        GetScreens().vl().cvy().aab(GetPalette().va());
        GetScreens().vl().cvy().zz(GetScreens().vl().vs().xg() + GetScreens().vl().vs().xj() + GetScreens().vl().cvw().ye());
        GetScreens().vl().cvy().aac(GetPalette().vb() - GetScreens().vl().vs().xj() - GetScreens().vl().cvw().ye() - GetScreens().vl().cvx().yo());
        GetScreens().vl().cvy().zz(new System.Drawing.Rectangle(0, GetScreens().vl().cvy().zz() - GetScreens().vl().cvw().ye(), GetPalette().va(), GetPalette().vb() + GetScreens().vl().cvw().ye()));

        GetScreens().cvt().wr().aef(17);
    }
}

public sealed class SmallLayout : SmallScreenLayout
{
    public SmallLayout()
    {

        Palette.ScreenWidth = 320;
        Palette.ScreenHeight = 240;

        View.vl().vs().xi(Palette.ScreenWidth);
        View.vl().vs().xj(41);

        View.vl().cvw().yd(Palette.ScreenWidth);
        View.vl().cvw().yb(View.vl().vs().xj());
        View.vl().cvw().ye(44);
        View.vl().cwa().abj(32);

        View.vl().cvx().yr(Palette.ScreenWidth);
        View.vl().cvx().yo(27);
        View.vl().cvx().yp(Palette.ScreenHeight - View.vl().cvx().yo());

        View.vl().cvy().aab(Palette.ScreenWidth);
        View.vl().cvy().zz(View.vl().vs().xg() + View.vl().vs().xj() + View.vl().cvw().ye());
        View.vl().cvy().aac(Palette.ScreenHeight - View.vl().vs().xj() - View.vl().cvw().ye() - View.vl().cvx().yo());
        View.vl().cvy().zz(new System.Drawing.Rectangle(0, View.vl().cvy().zz() - View.vl().cvw().ye(), Palette.ScreenWidth, Palette.ScreenHeight + View.vl().cvw().ye()));

        View.cvt().wr().aef(17);
    }
}

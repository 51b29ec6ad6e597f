public sealed class SmallLayout : SmallScreenLayout
{
    public SmallLayout()
    {

        Palette.ScreenWidth = 320;
        Palette.ScreenHeight = 240;

        View.Common.vs().xi(Palette.ScreenWidth);
        View.Common.vs().xj(41);

        View.Common.cvw().yd(Palette.ScreenWidth);
        View.Common.cvw().yb(View.Common.vs().xj());
        View.Common.cvw().ye(44);
        View.Common.cwa().abj(32);

        View.Common.cvx().yr(Palette.ScreenWidth);
        View.Common.cvx().yo(27);
        View.Common.cvx().yp(Palette.ScreenHeight - View.Common.cvx().yo());

        View.Common.cvy().aab(Palette.ScreenWidth);
        View.Common.cvy().zz(View.Common.vs().xg() + View.Common.vs().xj() + View.Common.cvw().ye());
        View.Common.cvy().aac(Palette.ScreenHeight - View.Common.vs().xj() - View.Common.cvw().ye() - View.Common.cvx().yo());
        View.Common.cvy().zz(new System.Drawing.Rectangle(0, View.Common.cvy().zz() - View.Common.cvw().ye(), Palette.ScreenWidth, Palette.ScreenHeight + View.Common.cvw().ye()));

        View.GetFonts().SetCaptionSize(17);
    }
}

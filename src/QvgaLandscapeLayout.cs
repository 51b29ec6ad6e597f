public sealed class SmallLayout : SmallScreenLayout
{
    public SmallLayout()
    {

        Palette.va(320);
        Palette.vb(240);

        View.vl().vs().xi(Palette.va());
        View.vl().vs().xj(41);

        View.vl().cvw().yd(Palette.va());
        View.vl().cvw().yb(View.vl().vs().xj());
        View.vl().cvw().ye(44);
        View.vl().cwa().abj(32);

        View.vl().cvx().yr(Palette.va());
        View.vl().cvx().yo(27);
        View.vl().cvx().yp(Palette.vb() - View.vl().cvx().yo());

        View.vl().cvy().aab(Palette.va());
        View.vl().cvy().zz(View.vl().vs().xg() + View.vl().vs().xj() + View.vl().cvw().ye());
        View.vl().cvy().aac(Palette.vb() - View.vl().vs().xj() - View.vl().cvw().ye() - View.vl().cvx().yo());
        View.vl().cvy().zz(new System.Drawing.Rectangle(0, View.vl().cvy().zz() - View.vl().cvw().ye(), Palette.va(), Palette.vb() + View.vl().cvw().ye()));

        View.cvt().wr().aef(17);
    }
}

/*
 * Wraps one gacha pair from BlackHandGachaGenerator and passes saving and loading through to it.
 */
using SEngine;
using FendeMex.Gashapon;
using BlackHandGachaGenerator = FendeMex.Gashapon.BlackHandGachaGenerator;

namespace FendeMex
{
    class Bpredict
    {
        public FendeMex.Gashapon.BlackHandGachaGenerator.GachaPair Gac;

        public Bpredict(FendeMex.Gashapon.BlackHandGachaGenerator.GachaPair gp)
        {
            Gac = gp;
        }
        public Bpredict()
        {

        }

        public void LoadThisBred(Reader reader)
        {
            // A fresh pair is made before reading, so loading works on an instance built without
            // one.
            Gac = new BlackHandGachaGenerator.GachaPair();
            Gac.LoadThisGacha(reader);
        }
        public void SaveThisBpre(Writer writer)
        {
            Gac.SaveThisGacha(writer);
        }
    }
}

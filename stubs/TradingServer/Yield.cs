// The stand-in trading server's yield of a debt order (CMPYLDRQ, the debt order entry), from the instrument's coupon,
// payments a year, face value and maturity in its master.
using System;
using FenbeNor.ObjectFactory.Transactional;

namespace FenbeNor.TradingServer
{
    static class Yield
    {
        /// <summary>
        /// From the price (InputIndicator P, clean, per face value), the yield to maturity (Y, per cent a year, compounded
        /// at each payment) or the effective yield (E, per cent a year compounded yearly), the other two, and the order's
        /// value: the price with the interest accrued since the last payment, times the quantity, and the commission
        /// (per cent of it). Null for an instrument without a maturity still to come.
        /// </summary>
        public static ComputeYield Compute(Instrument Item, ComputeYield Request, DateTime Today)
        {
            if (Item == null || Item.Maturity <= Today)
                return null;
            int payments = Math.Max(1, Item.Payments);
            double coupon = Item.Face * Item.Coupon / 100 / payments;
            // The payments still to come, the last at maturity, and the part of a period to the next one.
            int months = 12 / payments, count = 0;
            DateTime next = Item.Maturity;
            while (next.AddMonths(-months) > Today)
            {
                next = next.AddMonths(-months);
                count++;
            }
            DateTime previous = next.AddMonths(-months);
            double toNext = (next - Today).TotalDays / (next - previous).TotalDays;
            if (Item.Payments == 0)
            {
                // Without coupons the face value alone is paid, at maturity, years away.
                count = 0;
                toNext = (Item.Maturity - Today).TotalDays / 365;
            }
            double accrued = coupon * (1 - toNext);
            Func<double, double> dirty = rate =>
            {
                double per = 1 + rate / 100 / payments, value = Item.Face / Math.Pow(per, toNext + count);
                for (int k = 0; k <= count; k++)
                    value += coupon / Math.Pow(per, toNext + k);
                return value;
            };
            ComputeYield reply = new ComputeYield { Symbol = Request.Symbol, Side = Request.Side, OrderQty = Request.OrderQty, InputIndicator = Request.InputIndicator,
                Commission = Request.Commission, UniqueRequestID = Request.UniqueRequestID };
            string input = (Request.InputIndicator ?? "").Trim();
            double yield;
            if (input == "P")
            {
                // The price falls as the yield rises: halving the bracket finds the yield of the price.
                double low = -99, high = 1000, target = Request.Price + accrued;
                for (int i = 0; i < 200; i++)
                {
                    double middle = (low + high) / 2;
                    if (dirty(middle) > target)
                        low = middle;
                    else
                        high = middle;
                }
                yield = (low + high) / 2;
            }
            else
                yield = input == "E" ? payments * (Math.Pow(1 + Request.EffectiveYield / 100, 1.0 / payments) - 1) * 100 : Request.Yield;
            reply.Yield = Math.Round(yield, 4);
            reply.EffectiveYield = Math.Round((Math.Pow(1 + yield / 100 / payments, payments) - 1) * 100, 4);
            reply.Price = input == "P" ? Request.Price : Math.Round(dirty(yield) - accrued, 4);
            reply.Totalvalue = Math.Round((reply.Price + accrued) * Request.OrderQty * (1 + Request.Commission / 100), 4);
            return reply;
        }
    }
}

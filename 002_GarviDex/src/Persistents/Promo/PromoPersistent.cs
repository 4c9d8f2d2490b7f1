/*
 * Routes a TCPRequest to the matching PromoTCPPersistent call by comparing request.method with the
 * names of PromoBonusAct values. The argument passed to each call is request.model formatted into
 * TCP_url_segment_format. A new PromoTCPPersistent is built for each request from the base_url
 * given to the constructor. The caller always gets a TCPResult back: unknown methods and calls
 * that return null both become ok = false carrying an Error with code 3000.
 */
using Newtonsoft.Json;
using GarviDex.Models;
using GarviDex.Models.Promo;
using GarviDex.Models.WelvobexHub;
using System;
using System.Threading.Tasks;
using static GarviDex.Persistents.Api.PersistentAction;

namespace GarviDex.Persistents.Promo
{
    class PromoPersistent
    {
        /// <summary>
        /// Set once in the constructor and handed to every PromoTCPPersistent that ActCashReq
        /// creates.
        /// </summary>
        string base_url;

        public PromoPersistent(string _base_url)
        {
            base_url = _base_url;
        }

        public async Task<TCPResult> ActCashReq(TCPRequest request)
        {
            var persistent = new PromoTCPPersistent(base_url);
            TCPResult result = null;

            // Comparison is exact and case-sensitive, so "getBalance" matches but "GetBalance"
            // falls through to the unknown-method branch.
            if (request.method == PromoBonusAct.getBalance.ToString())
            {
                result = await persistent.GetBalance(string.Format(
                   TCP_url_segment_format,
                   request.model
                   ));
            }
            else
            if (request.method == PromoBonusAct.createPayment.ToString())
            {
                result = await persistent.CreatePayment(string.Format(
                  TCP_url_segment_format,
                  request.model
                  ));
            }
            else
            if (request.method == PromoBonusAct.performPayment.ToString())
            {
                result = await persistent.PerformPayment(string.Format(
                 TCP_url_segment_format,
                 request.model
                 ));
            }
            else
            if (request.method == PromoBonusAct.createEnrollment.ToString())
            {
                result = await persistent.CreateEnrollment(string.Format(
              TCP_url_segment_format,
              request.model
              ));
            }
            else
            if (request.method == PromoBonusAct.performEnrollment.ToString())
            {
                result = await persistent.PerformEnrollment(string.Format(
              TCP_url_segment_format,
              request.model
              ));
            }
            else
            if (request.method == PromoBonusAct.cancelPayment.ToString())
            {
                // The cancelPayment method is served by CancelBonus.
                result = await persistent.CancelBonus(string.Format(
             TCP_url_segment_format,
             request.model
             ));
            }
            else
            {
                // A method name with no matching branch is answered here without any remote call.
                result = new TCPResult()
                {
                    ok = false,
                    result = new Error(3000, "Хүсэлтийг боловсруулах функц бэлэн биш").ToString()
                };
            }

            // Replaces a null result from a handler, so callers never have to check for null.
            result = result == null ? new TCPResult()
            {
                ok = false,
                result = new Error(3000, "VPL_API Хүсэлтийг боловсруулах үйлдлээ буцаагаагүй байна").ToString()
            } : result;

            return result;
        }
    }
}

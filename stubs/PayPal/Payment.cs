// Stand-in for the PayPal REST SDK's data classes (the SDK is not served here): only the fields that
// EditTableUtils.saveSubscriptionTransaction reads. No payment service is called through them.
using System.Collections.Generic;

namespace PayPal.Api
{
    public class Payment
    {
        public string id;
        public string intent;
        public string state;
        public string create_time;
        public Payer payer;
        public List<Transaction> transactions;
    }

    public class Payer
    {
        public string payment_method;
        public PayerInfo payer_info;
        public List<FundingInstrument> funding_instruments;
    }

    public class PayerInfo { public string payer_id, first_name, last_name; }

    public class FundingInstrument { public CreditCard credit_card; }

    public class CreditCard { public string number; }

    public class Transaction { public Amount amount; }

    public class Amount { public string total; public Details details; }

    public class Details { public string tax; }
}

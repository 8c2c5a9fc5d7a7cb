/*
 * Registers the gateway services: the options delegate, the default IHttpClientFactory that
 * UnionPayment uses, and the payment, merchant and finance services as singletons, so UnionPayment
 * keeps the options it reads at construction for the application's lifetime.
 */
using Microsoft.Extensions.DependencyInjection;
using QuasaRio.UnionPayment.Finance;
using QuasaRio.UnionPayment.Merchant;
using QuasaRio.UnionPayment.Payment;

namespace QuasaRio.UnionPayment
{
    public static class UnionPaymentExpand
    {
        public static IServiceCollection AddUnionPayment(this IServiceCollection services, Action<UnionOptions> options)
        {
            services.Configure(options);
            services.AddHttpClient();
            services.AddSingleton<IUnionPayment, UnionPayment.Payment.UnionPayment>();
            services.AddSingleton<IMerchantTools, MerchantTools>();
            services.AddSingleton<IUnionFinance, UnionFinance>();
            return services;
        }
    }
}

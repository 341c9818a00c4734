using System.Linq;
using Newtonsoft.Json;
using Xunit;

namespace BrareFen.Tests
{
    public class MiningTests
    {
        public MiningTests()
        {
            ProgramStart.Run();
        }

        [Fact]
        public void EthermineDashboardShowsTheMinersStatisticsAndWorkers()
        {
            var ethermine = (Ethermine)MainViewModel.DataFeedingManager_.MiningPools_[MiningPool.Type.Ethermine];
            var vm = (EthermineViewModel)ViewModelFactory.GetViewModel("Ethermine Dashboard");
            // What Ethermine.data_refresh does with the reply.
            ethermine.ApiDataDic_[ethermine.Address_] = new Ethermine.ApiData();
            ethermine.ApiDataDic_[ethermine.Address_].deserialize_json("getdashboarddata",
                "{'status':'OK','data':{'statistics':[{'time':1700000000,'currentHashrate':90000000.0}," +
                " {'time':1700000600,'currentHashrate':95000000.0}]," +
                " 'workers':[{'worker':'rig1','currentHashrate':95000000.0}]," +
                " 'currentStatistics':{'currentHashrate':95000000.0,'reportedHashrate':96000000.0,'activeWorkers':1,'unpaid':250000000000000000}}}");
            vm.data_refresh();

            var row = vm.AddressDataList_.Single();
            Assert.Equal(ethermine.Address_, row.Address_);
            Assert.Equal(96000000.0, row.ReportedHashrate_);
            Assert.Equal(0.25, row.Unpaid_, 10);
            Assert.Equal("rig1", row.WorkerDataList_.Single().worker);
            Assert.Equal(new[] { 90000000.0, 95000000.0 }, row.StatisticsHistory_.Select(s => s.currentHashrate));
        }

        [Fact]
        public void MiningPoolHubDashboardListsThePoolsCoins()
        {
            var pool = (MiningPoolHub)MainViewModel.DataFeedingManager_.MiningPools_[MiningPool.Type.Miningpoolhub];
            var vm = (MiningPoolHubViewModel)ViewModelFactory.GetViewModel("MiningPoolHub Dashboard");
            pool.StatisticsData_ = JsonConvert.DeserializeObject<MiningPoolHub.Statistics_Json>(
                "{'success':true,'return':[{'coin_name':'ethereum','symbol':'ETH','algo':'Ethash','profit':'0.0021','workers':'1500'}," +
                " {'coin_name':'monero','symbol':'XMR','algo':'Cryptonight','profit':'0.0018','workers':'700'}]}");
            vm.data_refresh();

            Assert.Equal(new[] { "ETH", "XMR" }, vm.CoinDataList_.Select(c => c.symbol));
            Assert.Equal("0.0021", vm.CoinDataList_[0].profit);
        }

        [Fact]
        public void WhatToMineDashboardListsEachCoinWithItsExchangeRate()
        {
            var whattomine = (WhatToMine)MainViewModel.DataFeedingManager_.MiningInfoProvider_;
            var vm = (WhatToMineViewModel)ViewModelFactory.GetViewModel("WhatToMine Dashboard");
            whattomine.CoinsData_ = JsonConvert.DeserializeObject<WhatToMine.Coins_Json>(
                "{'coins':{'Ethereum':{'tag':'ETH','algorithm':'Ethash','exchange_rate':0.052,'exchange_rate_curr':'BTC','profitability':100}," +
                " 'Monero':{'tag':'XMR','algorithm':'RandomX','exchange_rate':0.0041,'exchange_rate_curr':'BTC','profitability':87}}}");
            vm.data_refresh();

            var eth = vm.CoinDataList_.Single(c => c.Name_ == "Ethereum");
            Assert.Equal("ETH", eth.Tag_);
            Assert.Equal("0.052 BTC", eth.ExchangeRate_);
            Assert.Equal(new[] { "ETH", "XMR" }, vm.CoinDataList_.Select(c => c.Tag_));
        }
    }
}

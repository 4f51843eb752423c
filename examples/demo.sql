-- Demo rows for the example; the user demo's password demo is stored as Configuration.Encrypt("demo", "TorvoZa").
insert into [right] values ('demo', 'Ji5e');
insert into dictsize values ('A', 'S', 'S1'), ('A', 'M', 'S2'), ('A', 'L', 'S3');
insert into dictregion values ('华北'), ('华南');
insert into dictgroup values ('直营'), ('加盟');
insert into dictmathod values ('专卖'), ('商场');
insert into dictprovince values ('北京'), ('广东');
insert into dictcity values ('北京'), ('广州');
insert into dictlevel values ('A'), ('B');
insert into dictbrand values ('春秋'), ('冬夏');
insert into dictcategory values ('衬衫'), ('长裤');
insert into dictrange values ('商务'), ('休闲');
insert into dictsex values ('男'), ('女');
insert into dictseason values ('春'), ('秋');
insert into dictyear values ('2025'), ('2026');
insert into dictauthorisation values ('全国'), ('区域');
insert into dictmaterial values ('棉'), ('麻');
insert into dictpattern values ('修身'), ('宽松');
insert into warehouse values ('W01', '北京总仓', '华北'), ('W02', '天津仓', '华北'), ('W03', '广州总仓', '华南'), ('W04', '深圳仓', '华南');
insert into goods values
  ('G001', '商务衬衫', 'A', '春秋', '衬衫', '商务', '男', '春', '2026', '2026-03', '全国', '棉', '修身'),
  ('G002', '休闲长裤', 'A', '冬夏', '长裤', '休闲', '女', '秋', '2025', '2025-09', '区域', '麻', '宽松'),
  ('G003', '休闲衬衫', 'A', '春秋', '衬衫', '休闲', '女', '春', '2026', '2026-03', '全国', '麻', '宽松'),
  ('G004', '商务长裤', 'A', '冬夏', '长裤', '商务', '男', '秋', '2025', '2025-09', '区域', '棉', '修身');
insert into customer values
  ('C01', '王府井店', '华北', '直营', '专卖', '北京', '北京', 'A'),
  ('C02', '西单店', '华北', '加盟', '商场', '北京', '北京', 'B'),
  ('C03', '天河店', '华南', '直营', '商场', '广东', '广州', 'A'),
  ('C04', '北京路店', '华南', '加盟', '专卖', '广东', '广州', 'B');

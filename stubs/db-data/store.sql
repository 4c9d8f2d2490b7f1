/*
  Stand-in for the central server's delivery to a store: the rows a store's database holds
  once the central server has synced it (a user, a registered till, items with barcodes,
  units, VAT, prices, payment types, server settings). Run after db/schema.sql, for tries and
  tests only:  db/create.sh --with-store-data <database path>

  Login:  user "admin", password "1234" (user_info.pass_md5 holds MD5("1234"), as the till's
          login compares MD5 of the typed password in lower-case hex).
  Till:   hardware_info row 1 (POS reference = point_info_id 1, warehouse 1) for the placeholder
          machine id 'PLACEHOLDER-MACHINE-ID'. Register this machine by putting the id that the
          till's registration window shows into machine_hash:
              UPDATE hardware_info SET machine_hash = '<shown id>' WHERE id = 1;
          (db/create.sh does this when MACHINE_ID is set).
  Hub:    tcp_host 127.0.0.1, tcp_port 8095 (002 starts its hub there).
  Scale barcodes: weight prefix 22 (mask PPCCCCCWWWWWX: item id in C, grams in W), piece
          prefix 21 (mask PPCCCCCQQQQQX: item id in C, count in Q).
*/

/* server settings (002 reads cash_server_id, tcp_host, tcp_port, api_login; 001 the barcode keys) */
INSERT INTO server_setting (key_, value_) VALUES ('cash_server_id', '1');
INSERT INTO server_setting (key_, value_) VALUES ('tcp_host', '127.0.0.1');
INSERT INTO server_setting (key_, value_) VALUES ('tcp_port', '8095');
INSERT INTO server_setting (key_, value_) VALUES ('api_login', 'store1');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_CUSTOMER_CARD_PREFIX', '99');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_INTERNAL_PREFIX', '20');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_PCS_PREFIX', '21');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_PCS_MASK', 'PPCCCCCQQQQQX');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_NONPCS_PREFIX', '22');
INSERT INTO server_setting (key_, value_) VALUES ('BARCODES_NONPCS_MASK', 'PPCCCCCWWWWWX');

INSERT INTO firm_settings (key, "VALUE") VALUES ('VAT_CALC', 'INCLUDE');
INSERT INTO firm_settings (key, "VALUE") VALUES ('USE_ITEM_VAT', '0');

/* languages */
INSERT INTO language (id, code, name) VALUES (1, 'RU', 'Русский');
INSERT INTO language (id, code, name) VALUES (2, 'EN', 'English');
INSERT INTO translations (id, language_id, variable_value, "VALUE") VALUES (1, 1, 'SALE', 'Продажа');
INSERT INTO translations (id, language_id, variable_value, "VALUE") VALUES (2, 1, 'EXIT', 'Выход');
INSERT INTO translations (id, language_id, variable_value, "VALUE") VALUES (3, 2, 'SALE', 'Sale');
INSERT INTO translations (id, language_id, variable_value, "VALUE") VALUES (4, 2, 'EXIT', 'Exit');

/* the store's user: admin / 1234, with every till permission */
INSERT INTO user_info (id, name, login, pass_md5, language_code, can_authorize, active, deleted)
    VALUES (1, 'Administrator', 'admin', '81dc9bdb52d04dc20036dbd8313ed055', 'RU', 1, 1, 0);

INSERT INTO admin_user_permissions (admin_user_id, permission_id)
    SELECT 1, p.id FROM (
        SELECT 369 AS id FROM rdb$database UNION ALL SELECT 370 FROM rdb$database UNION ALL
        SELECT 371 FROM rdb$database UNION ALL SELECT 372 FROM rdb$database UNION ALL
        SELECT 373 FROM rdb$database UNION ALL SELECT 374 FROM rdb$database UNION ALL
        SELECT 375 FROM rdb$database UNION ALL SELECT 376 FROM rdb$database UNION ALL
        SELECT 377 FROM rdb$database UNION ALL SELECT 378 FROM rdb$database UNION ALL
        SELECT 379 FROM rdb$database UNION ALL SELECT 380 FROM rdb$database UNION ALL
        SELECT 381 FROM rdb$database UNION ALL SELECT 382 FROM rdb$database UNION ALL
        SELECT 383 FROM rdb$database UNION ALL SELECT 384 FROM rdb$database UNION ALL
        SELECT 385 FROM rdb$database UNION ALL SELECT 386 FROM rdb$database UNION ALL
        SELECT 387 FROM rdb$database UNION ALL SELECT 388 FROM rdb$database UNION ALL
        SELECT 389 FROM rdb$database UNION ALL SELECT 390 FROM rdb$database UNION ALL
        SELECT 391 FROM rdb$database UNION ALL SELECT 460 FROM rdb$database UNION ALL
        SELECT 232 FROM rdb$database UNION ALL SELECT 219 FROM rdb$database UNION ALL
        SELECT 471 FROM rdb$database UNION ALL SELECT 401 FROM rdb$database UNION ALL
        SELECT 615 FROM rdb$database UNION ALL SELECT 477 FROM rdb$database UNION ALL
        SELECT 479 FROM rdb$database UNION ALL SELECT 488 FROM rdb$database UNION ALL
        SELECT 70 FROM rdb$database UNION ALL SELECT 71 FROM rdb$database UNION ALL
        SELECT 88 FROM rdb$database UNION ALL SELECT 102 FROM rdb$database UNION ALL
        SELECT 505 FROM rdb$database UNION ALL SELECT 609 FROM rdb$database
    ) p;

/* the registered till */
INSERT INTO hardware_info (id, machine_hash, name, point_info_id, warehouse_id, order_printer_id)
    VALUES (1, 'PLACEHOLDER-MACHINE-ID', 'Till 1', 1, 1, 0);

/* catalogue */
INSERT INTO units (id, name, kkm_code, "TYPE") VALUES (1, 'кг', 166, 1);
INSERT INTO units (id, name, kkm_code, "TYPE") VALUES (2, 'шт', 796, 2);

INSERT INTO tax_vat (id, name, "VALUE", enabled) VALUES (1, 'VAT 12%', 12, 1);
INSERT INTO tax_vat (id, name, "VALUE", enabled) VALUES (2, 'No VAT', 0, 1);

INSERT INTO st_ref_currency (id, code_num, code_chr, name, exchange_rate, is_base) VALUES (1, 860, 'UZS', 'Sum', 1, 1);

INSERT INTO price_types (price_type_id, name, round_to, markup, max_discount, currency_id, "TYPE")
    VALUES (0, 'Retail', 0.01, 0, 100, 1, 0);

INSERT INTO departments (id, name) VALUES (1, 'Grocery');
INSERT INTO countries (id, name) VALUES (1, 'Uzbekistan');
INSERT INTO producers (id, name) VALUES (1, 'Local Foods');

INSERT INTO item_groups (id, parent_id, name) VALUES (1, 0, 'Food');
INSERT INTO item_groups (id, parent_id, name) VALUES (2, 1, 'Fruit');

/* piece items */
INSERT INTO items (id, code, name, articul, base_barcode, group_id, unit_id, vat_group_id, department_id, "TYPE", country_id, producer_id)
    VALUES (1001, 1001, 'Mineral water 0.5 l', 'W-05', '4600000000017', 1, 2, 1, 1, 1, 1, 1);
INSERT INTO items (id, code, name, articul, base_barcode, group_id, unit_id, vat_group_id, department_id, "TYPE")
    VALUES (1002, 1002, 'Chocolate bar 100 g', 'CH-100', '4600000000024', 1, 2, 1, 1, 1);
/* weight item (scale barcode 22 01003 WWWWW X) */
INSERT INTO items (id, code, name, articul, base_barcode, group_id, unit_id, vat_group_id, department_id, "TYPE")
    VALUES (1003, 1003, 'Apples', 'AP-KG', '2201003000000', 2, 1, 2, 1, 1);

INSERT INTO item_barcodes (id, item_id, "VALUE", barcode_type, base) VALUES (1, 1001, '4600000000017', 1, 1);
INSERT INTO item_barcodes (id, item_id, "VALUE", barcode_type, base) VALUES (2, 1002, '4600000000024', 1, 1);
INSERT INTO item_barcodes (id, item_id, "VALUE", barcode_type, base) VALUES (3, 1003, '2201003000000', 1, 1);

INSERT INTO item_prices (item_id, price_type_id, price) VALUES (1001, 0, 3500.00);
INSERT INTO item_prices (item_id, price_type_id, price) VALUES (1002, 0, 12000.00);
INSERT INTO item_prices (item_id, price_type_id, price) VALUES (1003, 0, 18000.00);

INSERT INTO items_quantities (item_id, warehouse_id, quantity) VALUES (1001, 1, 100);
INSERT INTO items_quantities (item_id, warehouse_id, quantity) VALUES (1002, 1, 50);
INSERT INTO items_quantities (item_id, warehouse_id, quantity) VALUES (1003, 1, 25.5);

INSERT INTO payment_types (id, name, is_cash, kkm_code) VALUES (1, 'Cash', 1, 0);
INSERT INTO payment_types (id, name, is_cash, kkm_code) VALUES (2, 'Card', 0, 1);

INSERT INTO retail_return_reasons (id, name, description) VALUES (1, 'Defect', 'Item is defective');

/* an external promotion (type 4: the code is checked by the central API through the hub) */
INSERT INTO promo_card_programs (id, name, type_id, start_date) VALUES (1, 'Partner promo code', 4, '2026-01-01');

COMMIT;

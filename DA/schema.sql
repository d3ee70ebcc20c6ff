-- Schema of the cash register on PostgreSQL, with the rows that a fresh install needs.
-- Loaded into an empty database: psql -f DA/schema.sql

-- ===== users, staff, roles =====
create table roles (
    rid serial primary key,
    rname varchar(50) not null unique
);
create table menustiao (
    mid serial primary key,
    mname varchar(50) not null,
    mparent int not null default 0
);
create table rolesmenus (
    rid int not null references roles(rid) on delete cascade,
    mid int not null references menustiao(mid) on delete cascade,
    primary key (rid, mid)
);
create table employeetype (
    etid serial primary key,
    etname varchar(50) not null unique
);
create table employees (
    eid serial primary key,
    ename varchar(50) not null,
    etid int references employeetype(etid),
    esex varchar(10),
    ephone varchar(30),
    eaddress varchar(100),
    eremark varchar(200)
);
create table users (
    uid serial primary key,
    uname varchar(50) not null unique,
    upwd varchar(32) not null,
    rid int references roles(rid),
    eid int references employees(eid),
    upwddate timestamp not null default now()
);

-- ===== rooms, room types, reservations =====
create table roomtype (
    rtid serial primary key,
    rtname varchar(50) not null unique,
    rtamount int not null default 0,
    rtusing int not null default 0,
    rtremark varchar(200)
);
create table rooms (
    rid serial primary key,
    rname varchar(50) not null unique,
    rtid int references roomtype(rtid),
    rstate int not null default 0,
    rseats int not null default 0,
    robid varchar(30),
    rtime timestamp
);
create table destines (
    did serial primary key,
    tname varchar(50) not null,
    cname varchar(50),
    cphone varchar(30),
    dtime timestamp,
    dpeople int not null default 0,
    dremark varchar(200)
);

-- ===== dishes, dish types, attributes, recipes, settings =====
create table storehousetype (
    stid serial primary key,
    stname varchar(50) not null
);
create table menutype (
    mtid serial primary key,
    mtname varchar(50) not null,
    mtparent int not null default 0
);
create table menus (
    msid serial primary key,
    msname varchar(50) not null,
    msspell varchar(50),
    mtid int references menutype(mtid),
    stid int references storehousetype(stid),
    msprice numeric(12,2) not null default 0,
    msunit varchar(20),
    msstock numeric(12,2) not null default 0,
    mssales numeric(12,2) not null default 0,
    msremark varchar(200)
);
create table menusattr (
    maid serial primary key,
    msid int not null references menus(msid) on delete cascade,
    maname varchar(50) not null,
    maprice numeric(12,2) not null default 0
);
create table paramsettings (
    psid int primary key,
    psshopname varchar(100),
    psaddress varchar(200),
    psphone varchar(30),
    pstkf numeric(12,2) not null default 0,
    pskc boolean not null default true
);

-- ===== members =====
create table membergrade (
    mgid serial primary key,
    mgname varchar(50) not null unique,
    mgdiscount real not null default 1,
    mgpoint int not null default 0
);
create table members (
    mid varchar(20) primary key,
    mcardnum varchar(30) unique,
    mname varchar(50),
    mspell varchar(50),
    msex varchar(10),
    mphone varchar(30),
    mgid int references membergrade(mgid),
    mmoney numeric(12,2) not null default 0,
    mpoint int not null default 0,
    mstate varchar(20) not null default '正常',
    mbirthday date,
    maddr1 varchar(100),
    maddr2 varchar(100),
    maddr3 varchar(100),
    mtime timestamp not null default now()
);
create table memberpaybills (
    mpbid serial primary key,
    mid varchar(20) not null,
    mpbmoney numeric(12,2) not null default 0,
    mpbgive numeric(12,2) not null default 0,
    mpbtime timestamp not null default now(),
    uname varchar(50)
);

-- ===== bills, bill lines, payments, daily accounts =====
create table paytype (
    ptid serial primary key,
    ptname varchar(50) not null unique
);
create table openbills (
    obid varchar(30) primary key,
    rid int references rooms(rid),
    obtype varchar(20) not null default '堂食',
    obpeople int not null default 0,
    obtime timestamp not null default now(),
    obendtime timestamp,
    obstate int not null default 0,
    obmoney numeric(12,2) not null default 0,
    obdiscount real not null default 1,
    obpaymoney numeric(12,2) not null default 0,
    obrealpay numeric(12,2) not null default 0,
    obbankpay numeric(12,2) not null default 0,
    obcardpay numeric(12,2) not null default 0,
    obpointpay numeric(12,2) not null default 0,
    obcanjuan numeric(12,2) not null default 0,
    obtuangou numeric(12,2) not null default 0,
    obclientpay numeric(12,2) not null default 0,
    obchange numeric(12,2) not null default 0,
    mid varchar(20),
    uname varchar(50),
    obflag int not null default 0,
    obremark varchar(200)
);
create table billconsume (
    bcid serial primary key,
    obid varchar(30) not null,
    msid int not null,
    msname varchar(50),
    msprice numeric(12,2) not null default 0,
    msamount int not null default 1,
    msmoney numeric(12,2) not null default 0,
    mstime timestamp not null default now(),
    bcremark varchar(200)
);
create table front (
    fid serial primary key,
    qtid varchar(30) not null,
    msid int not null,
    msname varchar(50),
    msprice numeric(12,2) not null default 0,
    msamount int not null default 1,
    msmoney numeric(12,2) not null default 0,
    ftime timestamp not null default now()
);
create table oppaytype (
    opid serial primary key,
    obid varchar(30) not null,
    ptid int not null references paytype(ptid),
    opmoney numeric(12,2) not null default 0,
    optime timestamp not null default now()
);
create table deletebillitem (
    dbid serial primary key,
    obid varchar(30) not null,
    msid int not null,
    msname varchar(50),
    msamount int not null default 1,
    msmoney numeric(12,2) not null default 0,
    uname varchar(50),
    dtime timestamp not null default now()
);
create table t_account_date (
    id serial primary key,
    accdate date not null unique,
    accmoney numeric(12,2) not null default 0,
    accbills int not null default 0,
    uname varchar(50),
    acctime timestamp not null default now()
);

-- ===== warehouse, products, suppliers, purchase orders =====
create table producttype (
    producttypeid serial primary key,
    producttypename varchar(50) not null,
    comments varchar(200),
    storeid int,
    createuserid varchar(50),
    createdatetime timestamp not null default now()
);
create table product (
    productid serial primary key,
    productname varchar(50) not null,
    producttypeid int references producttype(producttypeid),
    unit varchar(20),
    price numeric(12,2) not null default 0
);
create table depot (
    orderid serial primary key,
    productid int not null unique references product(productid),
    stid int references storehousetype(stid),
    qty int not null default 0 check (qty >= 0),
    qty22 int not null default 0,
    price numeric(12,2) not null default 0,
    indate timestamp not null default now()
);
-- stock-out records (出库): outstate 0 pending (qty already taken from depot), 1 carried out
create table depotout (
    outid serial primary key,
    productid int not null references product(productid),
    stid int references storehousetype(stid),
    qty int not null default 0,
    price numeric(12,2) not null default 0,
    outdate timestamp not null default now(),
    outstate int not null default 0
);
create table fillshops (
    fsid serial primary key,
    fsname varchar(50) not null,
    fsspell varchar(50),
    fslinkman varchar(50),
    fslinkphone varchar(30),
    fsaddress varchar(200),
    fsremark varchar(200)
);
create table stock (
    sid varchar(30) primary key,
    fsid int references fillshops(fsid),
    eid int references employees(eid),
    sdate timestamp not null default now(),
    smoney numeric(12,2) not null default 0,
    sremark varchar(200)
);
create table stockbilllists (
    sblid serial primary key,
    sid varchar(30) not null references stock(sid),
    msid int not null references menus(msid),
    sblqty numeric(12,2) not null default 0,
    sblprice numeric(12,2) not null default 0,
    sblmoney numeric(12,2) not null default 0
);
create table bom (
    bomid varchar(40) primary key,
    msid int not null references menus(msid) on delete cascade,
    productid int not null references product(productid),
    qty numeric(12,3) not null default 0
);

-- ===== seed rows =====
insert into paytype (ptname) values ('现金'), ('银联卡'), ('会员卡'), ('餐券'), ('团购'), ('积分');
insert into roles (rname) values ('管理员');
insert into users (uname, upwd, rid) values ('admin', md5('666666'), 1);
insert into menustiao (mname, mparent) values ('前台营业', 0), ('系统管理', 0), ('报表', 0),
    ('开台点菜', 1), ('结账', 1), ('用户管理', 2), ('角色管理', 2), ('员工管理', 2), ('营业报表', 3);
insert into rolesmenus (rid, mid) select 1, mid from menustiao;
insert into employeetype (etname) values ('经理'), ('收银员'), ('采购员'), ('服务员');
insert into paramsettings (psid) values (1);
